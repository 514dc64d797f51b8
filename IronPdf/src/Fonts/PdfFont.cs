/*
 * Represents a font inside a PDF document and lets callers embed, unembed or replace it through an
 * IPdfClient. A font built from a standard font name only has its Name set: it has no client and
 * no DocumentId. Embed and Unembed refuse to run until a DocumentId is assigned, which
 * PdfFontCollection does when it adds a font. Fonts read from a document come from the native
 * InteropStruct layout. InteropStruct is also used to marshal a font back out, through an HGlobal
 * buffer wrapped in WrappedIntPtr.
 */
using IronSoftware;
using IronSoftware.Drawing;
using IronSoftware.Pdfium;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IronPdf.Fonts
{
    public partial class PdfFont : IDocumentFontObject
    {
        public IDocumentId DocumentId { get; set; }

        /// <summary>
        /// Null for fonts made from a standard font name, because only the client-taking
        /// constructors set it.
        /// </summary>
        readonly private IPdfClient client;

        /// <summary>
        /// Identifies the font object in the document. ReplaceWith overwrites it with whatever
        /// number the client returns.
        /// </summary>
        public uint ObjNum { get; set; }

        public float FontSize { get; set; } = 12f;

        /// <summary>
        /// Embed uses this buffer when it is called without data, so the two byte[] Add/ReplaceWith
        /// paths keep it filled.
        /// </summary>
        public byte[] FontData { get; set; }

        public bool IsEmbedded { get; private set; }

        public string Name { get; private set; }

        public FontType Type { get; private set; }

        public uint DescendantFontObjNum { get; private set; }

        public uint PageIndex { get; set; }

        /// <summary>
        /// The name must resolve to one of the standard PDF fonts, otherwise an ArgumentException
        /// is thrown. Only Name is set, so DocumentId stays null until the font is added to a
        /// document.
        /// </summary>
        public PdfFont(string StandardFont)
        {
            var resolvedName = StandardFont.GetStandardFontName();
            if (resolvedName == null)
            {
                throw new ArgumentException("Input standard font string is invalid, and not represention of one of standard fonts within PDF document.");
            }

            Name = resolvedName;
        }

        public PdfFont(StandardFont font) : this(font.ToFontName())
        {
        }

        public PdfFont(FontTypes font) : this(font.Name)
        {
        }

        /// <summary>
        /// Reads a native font record from the pointer and copies each field. The int IsEmbedded
        /// flag becomes a bool, where any non-zero value means true.
        /// </summary>
        internal PdfFont(IPdfClient client, IDocumentId id, IntPtr ptr)
        {
            this.client = client;
            DocumentId = id;
            var interopObj = Marshal.PtrToStructure<InteropStruct>(ptr);
            ObjNum = interopObj.ObjNum;
            IsEmbedded = Convert.ToBoolean(interopObj.IsEmbedded);
            Name = StringMarshaler.PointerToString(interopObj.Name);
            Type = (FontType)interopObj.Type;
            DescendantFontObjNum = interopObj.DescendantFontObjNum;
        }

        /// <summary>
        /// Does the same field copy as the pointer overload, but from a struct that the caller has
        /// already marshaled.
        /// </summary>
        internal PdfFont(IPdfClient client, IDocumentId id, ref InteropStruct interopObj)
        {
            this.client = client;
            DocumentId = id;
            ObjNum = interopObj.ObjNum;
            IsEmbedded = Convert.ToBoolean(interopObj.IsEmbedded);
            Name = StringMarshaler.PointerToString(interopObj.Name);
            Type = (FontType)interopObj.Type;
            DescendantFontObjNum = interopObj.DescendantFontObjNum;
        }

        public PdfFont(IPdfClient client, IDocumentId id, uint obj_num, bool is_embedded, string name, FontType type, uint descendantFontObjNum = 0)
        {
            this.client = client;
            DocumentId = id;
            ObjNum = obj_num;
            IsEmbedded = is_embedded;
            Name = name;
            Type = type;
            DescendantFontObjNum = descendantFontObjNum;
        }

        /// <summary>
        /// Passing Data replaces the stored FontData. Passing null reuses what is already stored.
        /// In either case, empty or missing bytes throw before the client is called.
        /// </summary>
        public void Embed(byte[] Data = null)
        {
            if (DocumentId is null || !DocumentId.IsValid)
            {
                throw new Exception("This font is currently not added to a document.");
            }

            if (Data != null)
            {
                FontData = Data;
            }
            if (FontData == null || FontData.Length < 1)
            {
                throw new Exception("To embed a font, please specify font file data.");
            }

            // IsEmbedded only changes when the client reports success. A false return leaves the
            // previous value and raises no error.
            if (client.EmbedFont(DocumentId, ObjNum, FontData, Type))
            {
                IsEmbedded = true;
            }
        }

        public void Unembed()
        {
            if (DocumentId is null || !DocumentId.IsValid)
            {
                throw new Exception("This font is currently not added to a document.");
            }

            // IsEmbedded is cleared right after the call, without checking any result from the
            // client.
            client.UnEmbedFont(DocumentId, this);
            IsEmbedded = false;
        }

        /// <summary>
        /// The new name goes through the same standard-font check as the constructor. Name is
        /// updated only after the client has returned the new object number.
        /// </summary>
        public PdfFont ReplaceWith(string FontName)
        {
            var resolvedName = FontName.GetStandardFontName();
            if (resolvedName == null)
            {
                throw new ArgumentException("Input standard font string is invalid, and not represention of one of standard fonts within PDF document.");
            }
            ObjNum = client.ReplaceFont(DocumentId, ObjNum, resolvedName);
            Name = resolvedName;
            return this;
        }

        public PdfFont ReplaceWith(byte[] FontData)
        {
            // Always tells the client the data is TrueType, whatever format the bytes actually
            // hold.
            ObjNum = client.ReplaceFont(DocumentId, ObjNum, FontData, FontType.TrueType);
            this.FontData = FontData;
            return this;
        }

        /// <summary>
        /// Converts by font name. A font with no Name cannot be mapped and throws
        /// InvalidOperationException.
        /// </summary>
        public static implicit operator FontTypes(PdfFont src)
        {
            if (src.Name == null)
            {
                throw new InvalidOperationException("Invalid state prior to converting to FontTypes.");
            }
            return FontTypes.FromString(src.Name);
        }

        /// <summary>
        /// Builds a font from the standard-font name only, so the result is not tied to any
        /// document.
        /// </summary>
        public static implicit operator PdfFont(FontTypes src)
        {
            return new PdfFont(src);
        }

        public override string ToString()
        {
            return $"ObjNum: {ObjNum}, IsEmbedded: {IsEmbedded}, Name: {Name}, Type: {Type}, DescendantFontObjNum: {DescendantFontObjNum}";
        }

        /// <summary>
        /// Its sequential layout and field order must match the native font record. Reordering
        /// fields would misread memory in PtrToStructure and StructureToPtr.
        /// </summary>
        [Browsable(false)]
        [System.ComponentModel.Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct InteropStruct
        {
            public uint ObjNum;
            public int IsEmbedded;
            public IntPtr Name;
            public int Type;
            public uint DescendantFontObjNum;

            public InteropStruct()
            {
                ObjNum = 0; //unsigned int
                IsEmbedded = 0;
                Name = IntPtr.Zero;
                Type = 0;
                DescendantFontObjNum = 0; //unsigned int
            }

            public InteropStruct(uint objNum, bool isEmbedded, string name, FontType type, uint descendantFontObjNum)
            {
                ObjNum = objNum;
                // The native side uses an int flag, so the bool is stored as 1 or 0.
                IsEmbedded = isEmbedded ? 1 : 0;
                // The name is passed across the boundary as a string pointer made by
                // StringMarshaler, not as a managed string.
                Name = StringMarshaler.StringToPointer(name);
                Type = (int)type;
                DescendantFontObjNum = descendantFontObjNum; //unsigned int
            }

            public InteropStruct(PdfFont obj)
            {
                ObjNum = obj.ObjNum;
                IsEmbedded = obj.IsEmbedded ? 1 : 0;
                Name = StringMarshaler.StringToPointer(obj.Name);
                Type = (int)obj.Type;
                DescendantFontObjNum = obj.DescendantFontObjNum;
            }
        }

        internal InteropStruct CreateInteropStruct()
        {
            return new InteropStruct(this);
        }

        internal partial class WrappedIntPtr : IDisposable
        {
            public IntPtr Pointer { get; internal set; } = IntPtr.Zero;

            public WrappedIntPtr(IntPtr ptr)
            {
                Pointer = ptr;
            }

            /// <summary>
            /// The finalizer calls Dispose, so an unmanaged buffer is also handed to Dispose when
            /// the wrapper is collected without an explicit dispose.
            /// </summary>
            ~WrappedIntPtr()
            {
                Dispose();
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Allocates an HGlobal buffer the size of InteropStruct and writes the font's fields into
        /// it.
        /// </summary>
        internal static WrappedIntPtr CreateUnmanagedPointer(PdfFont obj)
        {
            IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf<InteropStruct>());
            InteropStruct managedStructure = obj.CreateInteropStruct();
            try
            {
                Marshal.StructureToPtr(managedStructure, pointer, false);
            }
            catch (Exception e)
            {
                // A marshaling failure is only logged. The wrapper is still returned around the
                // allocated buffer, even though the buffer was not filled.
                Logger.Log($"Error marshal from structure to pointer, ex={e}", ConsoleColor.DarkYellow);
            }
            return new WrappedIntPtr(pointer);
        }
    }
}
