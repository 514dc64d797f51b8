/*
 * Moves one widget annotation of a form field between managed properties and the native
 * AnnotStruct layout. One constructor copies another annotation's values; the other reads a struct
 * the engine filled in. GetPointer builds unmanaged copies of every string and of the appearance
 * arrays, then writes the struct into a fresh block or into a slot the caller supplies. It records
 * what it allocated in the private fields, and DeletePointer frees exactly that set. GetPointer
 * always calls DeletePointer first, so only the latest native copy is alive, and Dispose must run
 * once the native side is done with it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IronSoftware.Forms;
using IronSoftware.Pdfium;

namespace IronSoftware
{
	/// <summary>
	/// A widget annotation of a form field as it crosses the native boundary (AnnotStruct).
	/// Strings are wide with byte lengths, as in FormFieldStruct; the rectangle is stored as
	/// Left/Right/Top/Bottom and exposed as X (left), Y (bottom), Width and Height.
	/// </summary>
	internal class FormFieldAnnotationDescriptor : IFormFieldAnnotation, IMarshalableStruct
	{
		/// <summary>
		/// Each conversion allocates a new native copy and frees the one made before it, so a
		/// pointer obtained earlier is invalid after a later conversion.
		/// </summary>
		public static implicit operator IntPtr(FormFieldAnnotationDescriptor settings) => settings.GetPointer();
		public List<string> Appearances { get; private set; } = new List<string>();
		public string AppearanceState { get; set; }
		public PdfAnnotationFlags AnnotationFlags { get; set; }
		public IFormFieldObject FormField { get; set; }
		public string OnAppearance { get; set; }
		public string Javascript { get; set; }
		public IPdfClient Client { get; set; }
		public IDocumentId DocumentId { get; set; }
		public uint ObjNum { get; set; }
		public uint PageIndex { get; set; }
		public double X { get; set; }
		public double Y { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }

		private IntPtr currentPointer = IntPtr.Zero;
		/// <summary>
		/// True when the struct was written into memory the caller owns. DeletePointer then frees
		/// the strings and arrays but not the struct block itself.
		/// </summary>
		private bool skipFreeManagedPointer;
		private AnnotStruct currentStruct;
		/// <summary>
		/// The per-name string pointers; the native Appearances block holds only copies of them, so
		/// they are kept here to be freed.
		/// </summary>
		private IntPtr[] currentAppearances = Array.Empty<IntPtr>();

		internal FormFieldAnnotationDescriptor(IFormFieldAnnotation value)
		{
			// A null list becomes empty so that GetPointer can rely on Count.
			Appearances = value.Appearances ?? new List<string>();
			AppearanceState = value.AppearanceState;
			AnnotationFlags = value.AnnotationFlags;
			FormField = value.FormField;
			OnAppearance = value.OnAppearance;
			Javascript = value.Javascript;
			Client = value.Client;
			DocumentId = value.DocumentId;
			ObjNum = value.ObjNum;
			PageIndex = value.PageIndex;
			X = value.X;
			Y = value.Y;
			Width = value.Width;
			Height = value.Height;
		}

		/// <summary>
		/// Reads one entry of a field's annotation block; the block belongs to the field's struct,
		/// so nothing is freed here.
		/// </summary>
		internal FormFieldAnnotationDescriptor(IDocumentId id, IntPtr ptr)
		{
			var annot = Marshal.PtrToStructure<AnnotStruct>(ptr);
			DocumentId = id;
			ObjNum = annot.ObjNum;
			PageIndex = (uint)annot.PageIndex;
			AnnotationFlags = (PdfAnnotationFlags)annot.Flags;
			AppearanceState = StringMarshaler.PointerToString(annot.AppearanceState, annot.AppearanceStateLength);
			OnAppearance = StringMarshaler.PointerToString(annot.OnAppearance, annot.OnAppearanceLength);
			Javascript = StringMarshaler.PointerToString(annot.Javascript, annot.JavascriptLength);
			X = annot.Left;
			Y = annot.Bottom;
			// Edges become a size: Left 10, Right 110, Bottom 20 and Top 70 give X 10, Y 20, Width
			// 100 and Height 50.
			Width = annot.Right - annot.Left;
			Height = annot.Top - annot.Bottom;
			// Names and their lengths arrive as two parallel native arrays of AppearanceCount
			// entries; entry ix of one belongs with entry ix of the other.
			if (annot.AppearanceCount > 0)
			{
				var lengths = new int[annot.AppearanceCount];
				var names = new IntPtr[annot.AppearanceCount];
				Marshal.Copy(annot.AppearanceLengths, lengths, 0, annot.AppearanceCount);
				Marshal.Copy(annot.Appearances, names, 0, annot.AppearanceCount);
				for (int ix = 0; ix < annot.AppearanceCount; ix++)
				{
					Appearances.Add(StringMarshaler.PointerToString(names[ix], lengths[ix]));
				}
			}
		}

		public IntPtr GetPointer(IntPtr? ptr = null)
		{
			// Frees the previous native copy before a new one is built.
			DeletePointer();
			var annot = new AnnotStruct();
			annot.ObjNum = ObjNum;
			annot.PageIndex = (int)PageIndex;
			annot.Flags = (int)AnnotationFlags;
			// Each string is copied to unmanaged memory, and its byte length is written straight
			// into the struct's length field.
			annot.AppearanceState = StringMarshaler.StringToWidePointer(AppearanceState, out annot.AppearanceStateLength);
			annot.OnAppearance = StringMarshaler.StringToWidePointer(OnAppearance, out annot.OnAppearanceLength);
			annot.Javascript = StringMarshaler.StringToWidePointer(Javascript, out annot.JavascriptLength);
			annot.Left = X;
			// Inverse of the reading constructor: X 10 and Width 100 give Left 10 and Right 110.
			annot.Right = X + Width;
			annot.Bottom = Y;
			annot.Top = Y + Height;
			annot.AppearanceCount = Appearances.Count;
			if (Appearances.Count > 0)
			{
				var lengths = new int[Appearances.Count];
				currentAppearances = new IntPtr[Appearances.Count];
				for (int ix = 0; ix < Appearances.Count; ix++)
				{
					currentAppearances[ix] = StringMarshaler.StringToWidePointer(Appearances[ix], out lengths[ix]);
				}
				// Two blocks, each Appearances.Count entries long: one of ints for the lengths and
				// one of pointers to the name strings.
				annot.AppearanceLengths = Marshal.AllocHGlobal(sizeof(int) * lengths.Length);
				annot.Appearances = Marshal.AllocHGlobal(IntPtr.Size * lengths.Length);
				Marshal.Copy(lengths, 0, annot.AppearanceLengths, lengths.Length);
				Marshal.Copy(currentAppearances, 0, annot.Appearances, lengths.Length);
			}
			// Marks the struct as allocated on the managed side; the path reader uses the same
			// flag to decide whether engine memory must be handed back.
			annot.IsManagedMemory = 1;
			// Kept so that DeletePointer can find every pointer this call allocated.
			currentStruct = annot;
			// Written in place when the caller gives a slot, such as one entry of a field's block.
			skipFreeManagedPointer = ptr.HasValue;
			ptr = ptr ?? Marshal.AllocHGlobal(Marshal.SizeOf<AnnotStruct>());
			currentPointer = ptr.Value;
			// The false argument means the target slot is not treated as holding an earlier struct
			// whose contents must be released first.
			Marshal.StructureToPtr(annot, ptr.Value, false);
			return ptr.Value;
		}

		public void DeletePointer()
		{
			// Nothing has been allocated since the last release.
			if (currentPointer == IntPtr.Zero)
			{
				return;
			}
			// Frees the three strings and the two array blocks; zero pointers, such as the arrays
			// when there are no appearances, are skipped.
			foreach (var p in new[] { currentStruct.AppearanceState, currentStruct.OnAppearance, currentStruct.Javascript, currentStruct.AppearanceLengths, currentStruct.Appearances })
			{
				if (p != IntPtr.Zero)
					Marshal.FreeHGlobal(p);
			}
			foreach (var p in currentAppearances)
			{
				if (p != IntPtr.Zero)
					Marshal.FreeHGlobal(p);
			}
			if (!skipFreeManagedPointer)
			{
				Marshal.FreeHGlobal(currentPointer);
			}
			// Reset so that a second call returns early instead of freeing twice.
			currentAppearances = Array.Empty<IntPtr>();
			currentStruct = default;
			currentPointer = IntPtr.Zero;
		}

		public void Dispose()
		{
			DeletePointer();
		}
	}
}
