using System;
using System.Runtime.InteropServices;

namespace IronSoftware
{
	internal partial class ImageObjectDescriptor
	{
		/// <summary>
		/// Frees the image content and, unless it was written into a caller's block, the struct
		/// itself.
		/// </summary>
		public void DeletePointer()
		{
			if (currentPointer == IntPtr.Zero)
			{
				return;
			}

			if (currentStruct.Content != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(currentStruct.Content);
			}
			if (!skipFreeManagedPointer)
			{
				Marshal.FreeHGlobal(currentPointer);
			}
			currentStruct = default;
			currentPointer = IntPtr.Zero;
		}
	}
}
