using IronSoftware.Abstractions.Extensions;
using IronSoftware.Exceptions;
using IronSoftware.Extensions;
using IronSoftware.Forms;
using IronSoftware.PdfTextExtractor;
using IronSoftware.Pdfium;
using SixLabors.ImageSharp.Processing;
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;

namespace IronSoftware
{
	/// <summary>
	/// An image object in the document.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	internal struct ImageObjectStruct
	{
		/// <summary>
		/// The index of the page containing this image object.
		/// </summary>
		internal uint PageIndex;
		/// <summary>
		/// The object number of image object within its document.
		/// </summary>
		internal uint ObjNum;
		/// <summary>
		/// The length of the content of this image object.
		/// </summary>
		internal int ContentLength;
		/// <summary>
		/// The content of the image object (may be null).
		/// </summary>
		internal IntPtr Content;
		/// <summary>
		/// The x-coordinate of the left edge of the object's bounding box.
		/// </summary>
		internal double Left;
		/// <summary>
		/// The x-coordinate of the right edge of the object's bounding box.
		/// </summary>
		internal double Right;
		/// <summary>
		/// The y-coordinate of the top edge of the object's bounding box.
		/// </summary>
		internal double Top;
		/// <summary>
		/// The y-coordinate of the bottom edge of the object's bounding box.
		/// </summary>
		internal double Bottom;
		/// <summary>
		/// The horizontal scaling component of the object.
		/// </summary>
		internal double ScaleX;
		/// <summary>
		/// The vertical scaling component of the object.
		/// </summary>
		internal double ScaleY;
		/// <summary>
		/// The horizontal translation component of the object.
		/// </summary>
		internal double TranslateX;
		/// <summary>
		/// The vertical translation component of the object.
		/// </summary>
		internal double TranslateY;
		/// <summary>
		/// The horizontal scaling component of the object matrix.
		/// </summary>
		internal double MatrixA;
		/// <summary>
		/// The horizontal shearing component of the object matrix.
		/// </summary>
		internal double MatrixB;
		/// <summary>
		/// The vertical shearing component of the object matrix.
		/// </summary>
		internal double MatrixC;
		/// <summary>
		/// The vertical scaling component of the object matrix.
		/// </summary>
		internal double MatrixD;
		/// <summary>
		/// The horzontal translation component of the object matrix.
		/// </summary>
		internal double MatrixE;
		/// <summary>
		/// The vertical translation component of the object matrix.
		/// </summary>
		internal double MatrixF;
		/// <summary>
		/// The width (in pixels) of the image.
		/// </summary>
		internal int ImageWidth;
		/// <summary>
		/// The height (in pixels) of the image.
		/// </summary>
		internal int ImageHeight;
		/// <summary>
		/// The bits-per-pixel of the image.
		/// </summary>
		internal int BitsPerPixel;
		/// <summary>
		/// The number of color components in the image.
		/// </summary>
		internal int NumComponents;
		/// <summary>
		/// The format of the image.
		/// </summary>
		internal int ImageFormat;
		internal int ImageChanged;
		internal int IsManagedMemory;
		/// <summary>
		/// ScaleX and ScaleY default to 1 and the rest to 0. IsManagedMemory defaults to 1, marking
		/// the memory as managed-side, so the engine does not free it.
		/// </summary>
		public ImageObjectStruct()
        {
			this.ImageWidth = 0;
			this.ImageHeight = 0;
			this.BitsPerPixel = 0;
			this.NumComponents = 0;
			this.ImageFormat = 0;
			this.PageIndex = 0;
			this.ObjNum = 0;
			this.ContentLength = 0;
			this.Content = IntPtr.Zero;
			this.Left = 0;
			this.Right = 0;
			this.Top = 0;
			this.Bottom = 0;
			this.ScaleX = 1;
			this.ScaleY = 1;
			this.TranslateX = 0;
			this.TranslateY = 0;
			this.MatrixA = 0;
			this.MatrixB = 0;
			this.MatrixC = 0;
			this.MatrixD = 0;
			this.MatrixE = 0;
			this.MatrixF = 0;
			this.IsManagedMemory = 1;
			this.ImageChanged = 0;
        }
    }

	internal partial class ImageObjectDescriptor : IPdfImageObject, IMarshalableStruct
	{
		public static implicit operator IntPtr(ImageObjectDescriptor settings) => settings.GetPointer();
		public IPdfClient Client { get; set; }
		public bool ImageChanged { get; private set; }
		public IDocumentId DocumentId { get; set; }
		public uint ObjNum { get; set; }
		public uint PageIndex { get; set; }
		public IAnyImage Image { get; set; }
		public System.Drawing.RectangleF BoundingBox { get; set; } = System.Drawing.RectangleF.Empty;
		public System.Drawing.PointF Scale { get; set; } = System.Drawing.PointF.Empty;
		public System.Drawing.PointF Translate { get; set; } = System.Drawing.PointF.Empty;
		public MatrixStruct Matrix { get; set; } = new MatrixStruct();
		/// <summary>
		/// Copies references to the source's Image and Matrix instead of cloning them.
		/// </summary>
		internal ImageObjectDescriptor(IPdfImageObject value) : base()
		{
			this.DocumentId = value.DocumentId;
			this.ObjNum = value.ObjNum;
			this.PageIndex = value.PageIndex;
			this.Scale = value.Scale;
			this.Translate = value.Translate;
			this.BoundingBox = ((IBounded)value).BoundingBox;
			this.Matrix = value.Matrix;
			this.Image = value.Image;
			this.ImageChanged = value.ImageChanged;
		}
		internal ImageObjectDescriptor() : base()
		{
		}
		public ImageObjectDescriptor(IDocumentId id, IntPtr ptr)
		{
			ImageObjectStruct imo = Marshal.PtrToStructure<ImageObjectStruct>(ptr);
			this.PageIndex = imo.PageIndex;
			this.ObjNum = imo.ObjNum;
			this.DocumentId = id;
			this.Scale =  new System.Drawing.PointF( (float)imo.ScaleX,(float)imo.ScaleY);
			this.Translate = new System.Drawing.PointF( (float)imo.TranslateX,(float)imo.TranslateY);
			// The rectangle's origin is (Left, Top), with height Bottom - Top. For Top = 700 and
			// Bottom = 500 the height is -200, so a page with y pointing up keeps its sign.
			this.BoundingBox = new System.Drawing.RectangleF( (float)imo.Left,(float)imo.Top,(float)imo.Right - (float)imo.Left,-1f * ((float)imo.Top - (float)imo.Bottom));
			this.Matrix = new MatrixStruct() 
			{
				A = imo.MatrixA,
				B = imo.MatrixB,
				C = imo.MatrixC,
				D = imo.MatrixD,
				E = imo.MatrixE,
				F = imo.MatrixF
			};

			this.ImageChanged = imo.ImageChanged != 0;

			// With no content, Image stays null, and a later GetPointer call throws.
			if (imo.ContentLength > 0)
			{
				byte[] raw = new byte[imo.ContentLength];
				Marshal.Copy(imo.Content, raw, 0, imo.ContentLength);
				this.Image = IronSoftware.Drawing.AnyBitmap.FromBytes(raw);
			}
			//free memory
			if (imo.IsManagedMemory == 0)
			{
				// A struct allocated by the engine is released here, and only after its content
				// bytes have been copied into managed memory.
				PdfiumInterop.FreeStruct(out ptr, PdfiumInterop.Structure.ImageObject);
			}
		}
		public void Dispose()
        {
			this.DeletePointer();
        }

		public override int GetHashCode()
		{
			// Every instance returns the same hash, so hash-based collections cannot tell images
			// apart.
			int hash = 1;
			return hash;
		}
		private IntPtr currentPointer = IntPtr.Zero;
		private bool skipFreeManagedPointer;
		ImageObjectStruct currentStruct;

		
		public IntPtr GetPointer(IntPtr? ptr = null)
		{
            // A null Image is rejected before any memory is allocated, so the null branch below is
            // never reached from here.
            if (Image is null)
                throw new IronSoftwareNativeException("Invalid (null) mage when converting to native format");

            DeletePointer();
      
            ImageObjectStruct imo = new ImageObjectStruct();
			imo.ObjNum =  this.ObjNum;
		    imo.PageIndex =  this.PageIndex;
		    imo.ScaleX =  this.Scale.X;
		    imo.ScaleY =  this.Scale.Y;
		    imo.TranslateX =  this.Translate.X;
		    imo.TranslateY =  this.Translate.Y;
			imo.Left = this.BoundingBox.Left;
			imo.Right = this.BoundingBox.Right;
			imo.Top = this.BoundingBox.Top;
		    imo.Bottom =  this.BoundingBox.Bottom;
			imo.MatrixA = this.Matrix.A;
		    imo.MatrixB =  this.Matrix.B;
		    imo.MatrixC =  this.Matrix.C;
		    imo.MatrixD =  this.Matrix.D;
		    imo.MatrixE =  this.Matrix.E;
		    imo.MatrixF =  this.Matrix.F;
		    
			if ( this.Image is not null)
            {
				// The image is always re-encoded as JPEG. The native struct describes it as 3
				// components at 24 bits per pixel, with format code 1, whatever the source pixel
				// format was.
				byte[] raw = this.Image.ExportBytesAsJpg();
				imo.ContentLength = raw.Length;
				imo.Content = Marshal.AllocHGlobal(raw.Length);
				Marshal.Copy(raw, 0, imo.Content, raw.Length);
				imo.NumComponents = 3;
				imo.BitsPerPixel = 24;
				imo.ImageFormat = 1;
				imo.ImageWidth = this.Image.Width;
				imo.ImageHeight = this.Image.Height;
            }
			else
            {
				imo.ContentLength = 0;
				imo.Content = IntPtr.Zero;
				imo.NumComponents = 0;
				imo.BitsPerPixel = 0;
				imo.ImageFormat = -1;
				imo.ImageWidth = 0;
				imo.ImageHeight = 0;
            }
		    imo.ImageChanged =  this.ImageChanged?1:0;
			imo.IsManagedMemory = 1;
			currentStruct = imo;
			// When the caller passes a slot, such as one element of a parent's array, the struct
			// is written into it in place; the caller owns that memory and it must not be freed on
			// its own.
			skipFreeManagedPointer = ptr.HasValue;
			if (!ptr.HasValue)
				ptr = Marshal.AllocHGlobal(Marshal.SizeOf<ImageObjectStruct>(imo));
            currentPointer = ptr.Value;
            Marshal.StructureToPtr(imo, ptr.Value, false);
			return ptr.Value;
		}
	}
}
