/*
 * Builds a live list of a PDF document's form fields and keeps it in step with the native client.
 * The native constructor reads an array of field pointers, wraps each one in a
 * FormFieldDescriptor, and picks a concrete field class from the field's type and flags. The
 * public Add, Remove, RemoveAt and Clear first update the document through the client, using the
 * stored document id, and then change the list. Items added through AddInternal are only listed
 * and are not sent to the client. Because these methods are declared with new, a call through a
 * base ObservableCollection or ICollection reference skips the client.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using IronSoftware.Exceptions;
using IronSoftware.Extensions;
using IronSoftware.Forms;
using IronSoftware.Pdfium;

namespace IronSoftware
{
    /// <summary>
    /// A collection of <see cref="IFormField">WebFormFields</see>.
    /// </summary>
    public class FormFieldCollection :
        ObservableCollection<IFormField>,
        IFormFieldCollection
    {
        /// <summary>
        /// Shared by Add, Remove and Clear, so that every change goes to the same document on the
        /// same client.
        /// </summary>
        private readonly IPdfClient client;
        private readonly IDocumentId id;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Bindable(false)]
        internal FormFieldCollection(IPdfClient client, IDocumentId id, IntPtr ptr, int field_count, bool free = true)
        {
            this.client = client;
            this.id = id;

            // A zero count or a null pointer leaves the collection empty and returns before the
            // free step.
            if (field_count == 0 || ptr == IntPtr.Zero) return;
            
            // ptr points at field_count native pointers, and each of those points to one
            // FormFieldStruct that the descriptor constructor decodes.
            IntPtr[] pFields = new IntPtr[field_count];
            Marshal.Copy(ptr, pFields, 0, field_count);
            for (int index = 0; index < field_count; ++index)
            {
                FormFieldDescriptor fd = new FormFieldDescriptor(id, pFields[index]);
                fd.Client = client;
                IFormField field = null;
                // Type codes follow the PDF field types. A code outside these four leaves field
                // null, and that field is skipped.
                switch (fd.FormType)
                {
                    case "Tx":  // Text
                        field = new TextFormField(fd);
                        break;
                    case "Ch":  // Choice
                        field = new ComboboxFormField(fd);
                        break;
                    case "Btn":  // RadioButton or Checkbox
                        // Among Btn fields the radio flag wins. A push button counts as an image
                        // field only when its first annotation has non-blank script, so a push
                        // button without script becomes a checkbox.
                        if (fd.FormFlags.HasFlag(PdfFormFieldFlags.RadioButton))
                        {
                            field = new RadioFormField(fd);
                        }
                        else
                        {
                            // An image for Button
                            if (fd.FormFlags.HasFlag(PdfFormFieldFlags.PushButton))
                            {
                                var cField = fd.Annotations.FirstOrDefault()?.Javascript;
                                if (!string.IsNullOrWhiteSpace(cField))
                                {
                                    field = new ImageFormField(fd);
                                    break;
                                }
                            }
                            field = new CheckboxFormField(fd);
                        }
                        break;
                    case "Sig":
                        field = new SignatureFormField(fd);
                        break;
                }
                // base.Add is called so the fields read from the document are not added to it a
                // second time through the client.
                if (field != null) base.Add(field);
            }

            //free memory
            if (free)
            {
                PdfiumInterop.FreeBytes(ptr);
            }
        }

        /// <summary>
        /// Lists the fields of another collection with AddInternal, so nothing is sent to the
        /// client.
        /// </summary>
        internal FormFieldCollection(IPdfClient client, IDocumentId id, IFormFieldCollection collection)
        {
            this.client = client;
            this.id = id;
            foreach (IFormField field in collection)
            {
                this.AddInternal(field);
            }
        }
        public override int GetHashCode()
        {
            // The XOR of all field hashes, starting from a seed. Field order does not change the
            // result, and two fields with equal hashes cancel each other out.
            int hash = 5555555;
            foreach (int field in this.Select(a => a.GetHashCode()))
            {
                hash ^= field;
            }
            return hash;
        }


        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();

        public IFormField FindFormField(string Name)
        {
            IFormField field;
            // The full name is tried before the short name, and both sides are trimmed. For
            // example, " total " matches a field whose FullName is "total". Name must not be null.
            field = this.FirstOrDefault(f => f.FullName.Trim() == Name.Trim());
            if (field != null) return field;
            field = this.FirstOrDefault(f => f.Name.Trim() == Name.Trim());
            if (field != null) return field;
            throw new IronPdfInputException($"Failed to find form field with full or partial name '{Name}'");
        }

        /// <summary>
        /// GetField will be now depricated. Please use web.form.FindFormField() function.
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Bindable(false)]
        [Obsolete("Please use FindFormField(). Alternatively, you may use LINQ in order to locate a form.", false)]
        public IFormField GetField(string Name)
        {
            return this.FindFormField(Name);
        }

        /// <summary>
        /// RenameField will be now depricated. Please using latest version for the Form API.
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Bindable(false)]
        [Obsolete("Please use the newer Form API in combination with LINQ to locate a form.", false)]
        public IFormField RenameField(string OldName, string NewName)
        {
            // Only the short name is matched. LINQ First throws InvalidOperationException when
            // nothing matches. The new name is set on the field object only.
            var field = this.First(f => f.Name.Trim() == OldName.Trim());
            field.Name = NewName;
            return field;
        }

        /// <summary>
        /// Appends a WebFormField to the collection. Please use in conjunction with form.SubmitForm().
        /// </summary>
        /// <param name="item"></param>
        public new void Add(IFormField item)
        {
            // The client registers the field first, and its returned value becomes the field's
            // object number before the item is listed.
            var val = this.client.AddFormField(this.id, item);
            item.ObjNum = (uint)val;
            item.DocumentId = id;
            base.Add(item);
        }

        /// <summary>
        /// Lists the item without telling the client. The copy constructor uses it.
        /// </summary>
        internal void AddInternal(IFormField item)
        {
            base.Add(item);
        }

        public new void RemoveAt(int index)
        {
            // Goes through Remove so that the client also drops the field.
            this.Remove(this[index]);
        }

        /// <summary>
        /// Removes a WebFormField from the collection.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public new bool Remove(IFormField item)
        {
            // The client removal runs before the list removal. The return value reports only
            // whether the list held the item.
            this.client.RemoveFormField(this.id, item);
            item.DocumentId = null;
            return base.Remove(item);
        }

        /// <summary>
        /// Clears the entire collection.
        /// </summary>
        public new void Clear()
        {
            // Each field is removed from the document and detached before the list is emptied.
            foreach (var item in this)
            {
                this.client.RemoveFormField(this.id, item);
                item.DocumentId = null;
            }
            base.Clear();
        }
        /// <summary>
        /// Always False
        /// </summary>
        public new bool IsReadOnly => false;
    }
}
