/*
 * Holds one form field's data and converts it both ways between managed properties and the native
 * FormFieldStruct. The pointer constructor decodes a native struct, including its choice strings
 * and its contiguous annotation array, and then asks the native side to free that struct when the
 * native side owns it. GetPointer builds a new unmanaged copy of the struct. It records the
 * struct, its pointer and its annotation descriptors so that DeletePointer can free exactly what
 * was allocated. Each GetPointer first frees the previous copy, so only the latest pointer stays
 * valid until DeletePointer or Dispose.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using IronSoftware.Extensions;
using IronSoftware.Pdfium.Extensions;
using IronSoftware.Pdfium;
using IronSoftware.Forms;
using IronSoftware.Exceptions;
using IronSoftware.Abstractions.Extensions;

namespace IronSoftware
{
	internal class FormFieldDescriptor : IFormFieldObject, IPdfDocumentObject, IDocumentObject, IMarshalableStruct
	{
		/// <summary>
		/// Each conversion calls GetPointer, which frees the pointer returned by the previous
		/// conversion.
		/// </summary>
		public static implicit operator IntPtr(FormFieldDescriptor settings) => settings.GetPointer();
		/// <summary>
		/// The copy constructor replaces this list with the source's own list instance, so both
		/// descriptors then share it.
		/// </summary>
		public List<IFormFieldAnnotation> Annotations { get; private set; } = new List<IFormFieldAnnotation>();
		public IPdfClient Client { get; set; }
		public List<string> Choices { get; internal set; } = new List<string>();
		public string DefaultAppearance { get; internal set; }
		public PdfFormFieldFlags FormFlags { get; internal set; }

		/// <summary>
		/// FormFieldCollection chooses the field class from this code: Tx, Ch, Btn or Sig.
		/// </summary>
		public string FormType { get; internal set; }

		/// <summary>
		/// FindFormField searches FullName before Name.
		/// </summary>
		public string FullName { get; internal set; }

		public int MaxLength { get; set; }
		
		public string Name { get; set; }

        /// <summary>
        /// The setter adds the ReadOnly flag when true is assigned and clears it when false is
        /// assigned.
        /// </summary>
        public bool ReadOnly { get {
				return this.FormFlags.HasFlag(PdfFormFieldFlags.ReadOnly);
			}
			set {
				if (value)
					this.FormFlags |= PdfFormFieldFlags.ReadOnly;
				else
					this.FormFlags &= ~PdfFormFieldFlags.ReadOnly;
			}
		}

        public string RichText { get; set; }

        public uint ObjNum { get; set; }
        public string ObjType { get; internal set; }
        public IDocumentId DocumentId { get; set; }
        /// <summary>
        /// A descriptor always reports Unknown. The concrete field classes carry the real type.
        /// </summary>
        public PdfFormFieldType Type => PdfFormFieldType.Unknown;

        public string Value { get; set; }

        public uint PageIndex { get; set; }

        internal FormFieldDescriptor() : base()
        {
        }
        /// <summary>
        /// Copies the field data but not DocumentId, PageIndex or Client, which stay unset.
        /// </summary>
        internal FormFieldDescriptor(IFormFieldObject value) : base()
        {
            this.Annotations = value.Annotations;
            this.Choices = value.Choices;
            this.DefaultAppearance = value.DefaultAppearance;
            this.FormFlags = value.FormFlags;
            this.FullName = value.FullName;
            this.FormType = value.FormType;
            this.ObjNum = value.ObjNum;
            this.ObjType = value.ObjType;
            this.Name = value.Name;
            this.Value = value.Value;
            this.MaxLength = value.MaxLength;
            this.RichText = value.RichText;
        }
        /// <summary>
        /// Each native string is read from a pointer and a length and then trimmed. The ?. operator
        /// leaves a null result as null.
        /// </summary>
        internal FormFieldDescriptor(IDocumentId id, IntPtr ptr) : base()
        {
            this.DocumentId = id;
            FormFieldStruct fs = Marshal.PtrToStructure<FormFieldStruct>(ptr);
            this.DefaultAppearance = StringMarshaler.PointerToString(fs.DefaultAppearance, fs.DefaultAppearanceLength)?.Trim();
            this.FormFlags = (PdfFormFieldFlags)fs.FormFlags;
            this.ObjNum = fs.ObjNum;
            this.Name = StringMarshaler.PointerToString(fs.Name, fs.NameLength)?.Trim();
            this.FormType = StringMarshaler.PointerToString(fs.FormType, fs.FormTypeLength)?.Trim();
            this.FullName = StringMarshaler.PointerToString(fs.FullName, fs.FullNameLength)?.Trim();
            this.ObjType = StringMarshaler.PointerToString(fs.ObjType, fs.ObjTypeLength)?.Trim();
            this.Value = StringMarshaler.PointerToString(fs.Value, fs.ValueLength)?.Trim();
            this.MaxLength = fs.MaxLen;
            this.RichText = StringMarshaler.PointerToString(fs.RichTextValue, fs.RichTextValueLength)?.Trim();

            // Choices and ChoiceLengths are parallel native arrays of ChoiceCount entries, so
            // entry ix is the pointer choices[ix] with the length lengths[ix].
            if (fs.ChoiceCount > 0)
            {
                int[] lengths = new int[fs.ChoiceCount];
                IntPtr[] choices = new IntPtr[fs.ChoiceCount];
                Marshal.Copy(fs.ChoiceLengths, lengths, 0, fs.ChoiceCount);
                Marshal.Copy(fs.Choices, choices, 0, fs.ChoiceCount);

                for (int ix = 0; ix < fs.ChoiceCount; ix++)
				{
                    string choice = StringMarshaler.PointerToString(choices[ix], lengths[ix]);
                    this.Choices.Add(choice.Trim());
                }
            }

            // Annots is one contiguous block of AnnotStruct. For example, with a struct size of 40
            // bytes, entry 2 starts 80 bytes in.
            if (fs.AnnotCount > 0)
            {
                int size = Marshal.SizeOf<AnnotStruct>();
                for (int ix = 0; ix < fs.AnnotCount; ix++)
				{
                    IntPtr rptr = new IntPtr(fs.Annots.ToInt64() + ix * size);
                    FormFieldAnnotationDescriptor fad = new FormFieldAnnotationDescriptor(id, rptr);
                    // Each annotation keeps a link back to this field.
                    fad.FormField = this;
                    this.Annotations.Add(fad);
                }
            }
            // A struct built by GetPointer carries 1 here, so it is never passed to the native
            // free. That memory is released by DeletePointer instead.
            if (fs.IsManagedMemory == 0)
			{
                PdfiumInterop.FreeStruct(out ptr, PdfiumInterop.Structure.FormField);
            }
        }
        public override int GetHashCode()
        {
            // The sum of the object number and the flags, XORed with the string hashes and with
            // the hash of every annotation and choice. The order of choices and annotations does
            // not change the result.
            int hash = (int)this.ObjNum + (int)this.FormFlags;
            hash ^= Name.Hash();
            hash ^= FullName.Hash();
            hash ^= Value.Hash();
            hash ^= ObjType.Hash();
            hash ^= FormType.Hash();
            hash ^= DefaultAppearance.Hash();
            foreach (int hashitem in Annotations.Select(a => a.GetHashCode()))
			{
                hash ^= hashitem;
            }
            foreach (int hashitem in Choices.Select(c => c.Hash()))
			{
                hash ^= hashitem;
            }
            return hash;
        }        
        /// <summary>
        /// The state of the last GetPointer call, which DeletePointer needs in order to free every
        /// block.
        /// </summary>
        private IntPtr currentPointer = IntPtr.Zero;
        FormFieldStruct currentStruct;
        private readonly List<FormFieldAnnotationDescriptor> currentAnnotations = new List<FormFieldAnnotationDescriptor>();
        public void Dispose()
        {
            DeletePointer();
        }
        /// <summary>
        /// The struct always goes into a block allocated here, whatever ptr holds.
        /// </summary>
        public IntPtr GetPointer(IntPtr? ptr = null)
        {
            DeletePointer();
            FormFieldStruct fs = new FormFieldStruct();
            // Marks the memory as allocated on the managed side, which the reading constructor
            // checks before calling the native free.
            fs.IsManagedMemory = 1;
            fs.ObjNum = this.ObjNum;
            fs.FormFlags = (int)this.FormFlags;

            unsafe
			{
                fs.Value = StringMarshaler.StringToWidePointer(this.Value, out fs.ValueLength);
                fs.RichTextValue = StringMarshaler.StringToWidePointer(this.RichText, out fs.RichTextValueLength);
                fs.DefaultAppearance = StringMarshaler.StringToWidePointer(this.DefaultAppearance, out fs.DefaultAppearanceLength);
                fs.FullName = StringMarshaler.StringToWidePointer(this.FullName, out fs.FullNameLength);
                fs.ObjType = StringMarshaler.StringToWidePointer(this.ObjType, out fs.ObjTypeLength);
                fs.FormType = StringMarshaler.StringToWidePointer(this.FormType, out fs.FormTypeLength);
                fs.MaxLen = this.MaxLength;
                fs.Name = StringMarshaler.StringToWidePointer(this.Name, out fs.NameLength);

                fs.ChoiceCount = this.Choices.Count;
                if (this.Choices.Count > 0)
                {
                    // The pointer block uses IntPtr.Size per entry and the length block uses 4
                    // bytes per int. For example, three choices in a 64-bit process take 24 bytes
                    // and 12 bytes.
                    fs.Choices = Marshal.AllocHGlobal(IntPtr.Size * this.Choices.Count);
                    fs.ChoiceLengths = Marshal.AllocHGlobal(4 * this.Choices.Count);
                    int[] lengths = new int[this.Choices.Count];
                    IntPtr[] choices = new IntPtr[this.Choices.Count]; 
                    for (int ix = 0; ix < this.Choices.Count; ix++)
                    {
                        choices[ix] = StringMarshaler.StringToWidePointer(this.Choices[ix], out lengths[ix]);
                    }
                    Marshal.Copy(lengths, 0, fs.ChoiceLengths, this.Choices.Count);
                    Marshal.Copy(choices, 0, fs.Choices, this.Choices.Count);
                }
                else
				{
                    fs.Choices = IntPtr.Zero;
                    fs.ChoiceLengths = IntPtr.Zero;
                }


                fs.AnnotCount = this.Annotations.Count;
                if (fs.AnnotCount > 0)
                {
                    int size = Marshal.SizeOf<AnnotStruct>();
                    fs.Annots = Marshal.AllocHGlobal(size * this.Annotations.Count);
                    for (int ix = 0; ix < this.Annotations.Count; ix++)
					{
                        IntPtr pval = new IntPtr(fs.Annots.ToInt64() + ix * size);
                        // Each annotation is copied into a new descriptor that writes its struct
                        // straight into its own slot. The descriptors are kept so that
                        // DeletePointer can dispose them.
                        FormFieldAnnotationDescriptor fad = new FormFieldAnnotationDescriptor(this.Annotations[ix]);
                        fad.GetPointer(pval);
                        currentAnnotations.Add(fad);
                    }
                }
                else
				{
                    fs.Annots = IntPtr.Zero;
                }
            }
            // Stored so that DeletePointer can read back every pointer placed in the struct.
            currentStruct = fs;
            ptr = Marshal.AllocHGlobal(Marshal.SizeOf(fs));
            currentPointer = ptr.Value;
            // fDeleteOld is false because the new block holds nothing that needs releasing.
            Marshal.StructureToPtr(fs, ptr.Value, false);
            return ptr.Value;
        }
        /// <summary>
        /// Frees what the last GetPointer allocated: the strings, the choice and annotation blocks
        /// with what each entry holds, and the struct.
        /// </summary>
        public void DeletePointer()
        {
            // Returns at once when nothing is allocated, so the first GetPointer and a repeated
            // Dispose do nothing here.
            if (currentPointer == IntPtr.Zero)
            {
                return;
            }
            for (int ix = 0; ix < currentStruct.ChoiceCount; ix++)
            {
                // Each choice string is freed through the Choices block, so this loop must run
                // before that block is released below.
                Marshal.FreeHGlobal(Marshal.ReadIntPtr(currentStruct.Choices, ix * IntPtr.Size));
            }
            foreach (var fad in currentAnnotations)
            {
                // The annotation descriptors release their own allocations before the Annots block
                // that holds their structs is freed.
                fad.Dispose();
            }
            foreach (var p in new[] { currentStruct.Value, currentStruct.RichTextValue, currentStruct.DefaultAppearance, currentStruct.FullName, currentStruct.ObjType, currentStruct.FormType, currentStruct.Name, currentStruct.Choices, currentStruct.ChoiceLengths, currentStruct.Annots })
            {
                if (p != IntPtr.Zero)
                    Marshal.FreeHGlobal(p);
            }
            Marshal.FreeHGlobal(currentPointer);
            currentAnnotations.Clear();
            // The reset makes a later call return early at the zero-pointer check.
            currentStruct = default;
            currentPointer = IntPtr.Zero;
        }
    }
}
