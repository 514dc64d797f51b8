/*
 * Moves a path page object and its segments between managed properties and the native
 * PathObjectStruct layout. The reading constructor copies an engine struct, converts its edges,
 * colors and flag, and reads each segment from one contiguous block; it frees structs the engine
 * owns. GetPointer writes the reverse and places all segments in one block it allocates. It
 * records the struct so that DeletePointer can free that block and, unless the caller supplied the
 * slot, the struct itself. GetPointer releases the previous copy first. PathSegmentDescriptor's
 * DeletePointer follows the same slot rule for a single segment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using IronSoftware.Pdfium;
using NativeStructTypes = IronSoftware.Pdfium.Structs.NativeStructTypes;

namespace IronSoftware
{
	internal class PathObjectDescriptor : IDocumentPathObject, IMarshalableStruct
	{
		/// <summary>
		/// Each conversion builds a new native copy and frees the earlier one.
		/// </summary>
		public static implicit operator IntPtr(PathObjectDescriptor settings) => settings.GetPointer();
		public IDocumentId DocumentId { get; set; }
		public uint ObjNum { get; set; }
		public uint PageIndex { get; set; }
		public RectangleF BoundingBox { get; set; } = RectangleF.Empty;
		public PointF Scale { get; set; } = PointF.Empty;
		public PointF Translate { get; set; } = PointF.Empty;
		public MatrixStruct Matrix { get; set; } = new MatrixStruct();
		public Color FillColor { get; set; } = Color.Black;
		public Color StrokeColor { get; set; } = Color.Black;
		public int FillMode { get; set; }
		public bool IsStroked { get; set; }
		public List<IPathSegment> Segments { get; set; } = new List<IPathSegment>();

		private IntPtr currentPointer = IntPtr.Zero;
		private bool skipFreeManagedPointer;
		private PathObjectStruct currentStruct;

		internal PathObjectDescriptor(IDocumentPathObject value)
		{
			DocumentId = value.DocumentId;
			ObjNum = value.ObjNum;
			PageIndex = value.PageIndex;
			BoundingBox = value.BoundingBox;
			Scale = value.Scale;
			Translate = value.Translate;
			Matrix = value.Matrix;
			FillColor = value.FillColor;
			StrokeColor = value.StrokeColor;
			FillMode = value.FillMode;
			IsStroked = value.IsStroked;
			// The segment list is shared with the source, not copied.
			Segments = value.Segments;
		}

		/// <summary>
		/// Reads a path the engine returned; its segments follow each other in one block. A struct
		/// the engine allocated is handed back to it once everything is copied.
		/// </summary>
		internal PathObjectDescriptor(IDocumentId id, IntPtr ptr)
		{
			var ps = Marshal.PtrToStructure<PathObjectStruct>(ptr);
			DocumentId = id;
			PageIndex = ps.PageIndex;
			ObjNum = ps.ObjNum;
			Scale = new PointF((float)ps.ScaleX, (float)ps.ScaleY);
			Translate = new PointF((float)ps.TranslateX, (float)ps.TranslateY);
			// Same convention as the image and text objects: origin (Left, Top), height Bottom - Top.
			BoundingBox = new RectangleF((float)ps.Left, (float)ps.Top, (float)ps.Right - (float)ps.Left, -1f * ((float)ps.Top - (float)ps.Bottom));
			Matrix = new MatrixStruct { A = ps.MatrixA, B = ps.MatrixB, C = ps.MatrixC, D = ps.MatrixD, E = ps.MatrixE, F = ps.MatrixF };
			// Components are cast to int; each must lie in 0 to 255, or FromArgb throws.
			FillColor = Color.FromArgb((int)ps.FillA, (int)ps.FillR, (int)ps.FillG, (int)ps.FillB);
			StrokeColor = Color.FromArgb((int)ps.StrokeA, (int)ps.StrokeR, (int)ps.StrokeG, (int)ps.StrokeB);
			FillMode = ps.FillMode;
			IsStroked = ps.IsStroked != 0;
			var size = Marshal.SizeOf<PathSegmentStruct>();
			for (int ix = 0; ix < ps.SegmentCount; ix++)
			{
				// Segment ix sits at Segments + ix * size, so the third one starts 2 * size bytes
				// in.
				Segments.Add(new PathSegmentDescriptor(id, ps.Segments + ix * size));
			}
			// A struct written by GetPointer has this flag set to 1 and is left to whoever owns
			// it.
			if (ps.IsManagedMemory == 0)
			{
				PdfiumInterop.FreeStruct(out ptr, (int)NativeStructTypes.PathInfoStruct);
			}
		}

		public IntPtr GetPointer(IntPtr? ptr = null)
		{
			DeletePointer();
			var ps = new PathObjectStruct();
			ps.PageIndex = PageIndex;
			ps.ObjNum = ObjNum;
			ps.Left = BoundingBox.Left;
			ps.Right = BoundingBox.Right;
			ps.Top = BoundingBox.Top;
			ps.Bottom = BoundingBox.Bottom;
			ps.ScaleX = Scale.X;
			ps.ScaleY = Scale.Y;
			ps.TranslateX = Translate.X;
			ps.TranslateY = Translate.Y;
			ps.MatrixA = Matrix.A;
			ps.MatrixB = Matrix.B;
			ps.MatrixC = Matrix.C;
			ps.MatrixD = Matrix.D;
			ps.MatrixE = Matrix.E;
			ps.MatrixF = Matrix.F;
			ps.FillR = FillColor.R;
			ps.FillG = FillColor.G;
			ps.FillB = FillColor.B;
			ps.FillA = FillColor.A;
			ps.FillMode = FillMode;
			ps.StrokeR = StrokeColor.R;
			ps.StrokeG = StrokeColor.G;
			ps.StrokeB = StrokeColor.B;
			ps.StrokeA = StrokeColor.A;
			ps.IsStroked = IsStroked ? 1 : 0;
			// A null segment list is written as zero segments with no block.
			var segments = Segments ?? new List<IPathSegment>();
			ps.SegmentCount = segments.Count;
			if (segments.Count > 0)
			{
				// Every segment is written into its own slot of one block.
				var size = Marshal.SizeOf<PathSegmentStruct>();
				ps.Segments = Marshal.AllocHGlobal(size * segments.Count);
				for (int ix = 0; ix < segments.Count; ix++)
				{
					// Each segment writes into its own slot of the block, so freeing the block
					// releases every segment struct at once.
					new PathSegmentDescriptor(segments[ix]).GetPointer(ps.Segments + ix * size);
				}
			}
			ps.IsManagedMemory = 1;
			currentStruct = ps;
			// A slot supplied by the caller, such as one entry of a parent block, is not freed by
			// DeletePointer.
			skipFreeManagedPointer = ptr.HasValue;
			ptr = ptr ?? Marshal.AllocHGlobal(Marshal.SizeOf<PathObjectStruct>());
			currentPointer = ptr.Value;
			Marshal.StructureToPtr(ps, ptr.Value, false);
			return ptr.Value;
		}

		public void DeletePointer()
		{
			if (currentPointer == IntPtr.Zero)
			{
				return;
			}
			// Frees the segment block; the struct block follows only when this object allocated
			// it.
			if (currentStruct.Segments != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(currentStruct.Segments);
			}
			if (!skipFreeManagedPointer)
			{
				Marshal.FreeHGlobal(currentPointer);
			}
			// Reset so that a repeated call returns early.
			currentStruct = default;
			currentPointer = IntPtr.Zero;
		}

		public void Dispose()
		{
			DeletePointer();
		}
	}

	internal partial class PathSegmentDescriptor
	{
		public void DeletePointer()
		{
			// The segment frees its own struct only when it allocated it; when it was written into
			// a parent's block, that block's owner frees it. State is cleared in both cases.
			if (currentPointer != IntPtr.Zero && !skipFreeManagedPointer)
			{
				Marshal.FreeHGlobal(currentPointer);
			}
			currentStruct = default;
			currentPointer = IntPtr.Zero;
		}
	}
}
