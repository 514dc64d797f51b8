/*
 * Frees this color's unmanaged block, if any, and clears the pointer, so repeats do nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace IronSoftware.Pdfium.Structs
{
	internal partial class Color
	{
		public void DeletePointer()
		{
			if (_currentPointer != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(_currentPointer);
				_currentPointer = IntPtr.Zero;
			}
		}
	}
}
