using System;
using System.Drawing;
using System.Runtime.InteropServices;
using IronSoftware.Pdfium;

namespace IronSoftware
{
#pragma warning disable IDE1006 // Will break backwards compatability.
	/// <summary>
	/// A path object in the document.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	internal struct PathObjectStruct
	{
		/// <summary>
		/// The index of the page containing this path object.
		/// </summary>
		internal uint PageIndex;
		/// <summary>
		/// The object number of path object within its document.
		/// </summary>
		internal uint ObjNum;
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
		/// The fill color (red) of the path
		/// </summary>
		internal uint FillR;
		/// <summary>
		/// The fill color (green) of the path
		/// </summary>
		internal uint FillG;
		/// <summary>
		/// The fill color (blue) of the path
		/// </summary>
		internal uint FillB;
		/// <summary>
		/// The fill color (alpha) of the path
		/// </summary>
		internal uint FillA;
		/// <summary>
		/// The fill mode of the path
		/// </summary>
		internal int FillMode;
		/// <summary>
		/// The stroke color (red) of the path
		/// </summary>
		internal uint StrokeR;
		/// <summary>
		/// The stroke color (green) of the path
		/// </summary>
		internal uint StrokeG;
		/// <summary>
		/// The stroke color (blue) of the path
		/// </summary>
		internal uint StrokeB;
		/// <summary>
		/// The stroke color (alpha) of the path
		/// </summary>
		internal uint StrokeA;
		
		/// <summary>
		/// Is path stroked
		/// </summary>
		internal int IsStroked;
		/// <summary>
		/// The number of segments
		/// </summary>
		internal int SegmentCount;
		/// <summary>
		/// The segments of the the path
		/// </summary>
		internal IntPtr Segments;
		
		/// <summary>
		/// A zero value marks a struct allocated by the engine, which the reading side returns to
		/// the engine to free.
		/// </summary>
		internal int IsManagedMemory;
		public PathObjectStruct()
        {
			this.PageIndex = 0;
			this.ObjNum = 0;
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
			this.FillR = 0;
			this.FillG = 0;
			this.FillB = 0;
			// Fill and stroke alpha default to 255; every color channel is a uint, not a byte.
			this.FillA = 255;
			this.FillMode = 0;
			this.StrokeR = 0;
			this.StrokeG = 0;
			this.StrokeB = 0;
			this.StrokeA = 255;
			this.IsStroked = 0;
			this.SegmentCount = 0;
			this.Segments = IntPtr.Zero;  
			this.IsManagedMemory = 1;
        }
    }
	internal partial class PathSegmentDescriptor : IPathSegment, IMarshalableStruct
	{
		public static implicit operator IntPtr(PathSegmentDescriptor settings) => settings.GetPointer();
		public bool IsClose { get; set; } = false;

		public System.Drawing.PointF Coordinate { get; set; } = System.Drawing.PointF.Empty;
		public PathSegmentTypes Type { get; set; } = PathSegmentTypes.Unknown;

		private IntPtr currentPointer = IntPtr.Zero;
		private bool skipFreeManagedPointer;
		PathSegmentStruct currentStruct;

		/// <summary>
		/// The id parameter is not used. Nothing here frees the native segment, whatever its
		/// IsManagedMemory value.
		/// </summary>
		internal PathSegmentDescriptor(IDocumentId id, IntPtr ptr)
		{
			PathSegmentStruct ps = Marshal.PtrToStructure<PathSegmentStruct>(ptr);
			this.Type = (PathSegmentTypes)ps.Type;
			this.IsClose = ps.Close != 0;
			// The coordinates are narrowed to float, so very large or very precise native values
			// lose precision.
			this.Coordinate = new PointF((float)ps.X, (float)ps.Y);
		}
		internal PathSegmentDescriptor(IPathSegment value)
		{
			this.Type = value.Type;
			this.IsClose = value.IsClose;
			this.Coordinate = value.Coordinate;
		}
		public IntPtr GetPointer(IntPtr? ptr = null)
		{
			this.DeletePointer();
			
            PathSegmentStruct ps = new PathSegmentStruct();
			ps.Type = (int)this.Type;
			ps.Close =  this.IsClose ? 1 : 0;
			ps.X = this.Coordinate.X;
			ps.Y = this.Coordinate.Y;
			ps.IsManagedMemory = 1;
			currentStruct = ps;
			// Writing into a slot the caller provides lets a path place its segments in one
			// contiguous block. The caller owns that block, so this descriptor must not free it on
			// its own.
			skipFreeManagedPointer = ptr.HasValue;
			if (!ptr.HasValue)
				ptr = Marshal.AllocHGlobal(Marshal.SizeOf<PathSegmentStruct>(ps));
			currentPointer = ptr.Value;
			Marshal.StructureToPtr(ps, ptr.Value, false);
			return ptr.Value;
		}
		public void Dispose()
		{
			this.DeletePointer();
		}
	}
}
