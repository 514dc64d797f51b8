/*
 * Holds an RGBA color and copies it into unmanaged memory as a four-byte ColorStruct for native
 * calls. GetPointer, which the implicit IntPtr conversion also reaches, calls DeletePointer, fills
 * _currentStruct from the properties, allocates a block and writes the struct there. Dispose and
 * the finalizer both go through DeletePointer.
 */
using System;
using System.Runtime.InteropServices;
using IronSoftware.Pdfium.Marshalers;

namespace IronSoftware.Pdfium.Marshalers
{
	internal partial class Color : IMarshalableStruct, IDisposable
	{
		#region Operator

		public static implicit operator IntPtr(Color settings)
		{
			return settings.GetPointer();
		}

		#endregion

		#region Properties
		public Byte R { get; set; }
		public Byte G { get; set; }
		public Byte B { get; set; }
		public Byte A { get; set; }
        #endregion

        #region Structs
		internal struct ColorStruct
		{
			internal Byte _r;
			internal Byte _g;
			internal Byte _b;
			internal Byte _a;
		}
		#endregion


        #region Constructor
        /// <summary>
        /// Defaults to opaque black: every color channel is zero and alpha is 255.
        /// </summary>
        public Color()
        {
            R = 0;
            G = 0;
            B = 0;
            A = 255;
        }
		#endregion

		#region Pointers

		private ColorStruct _currentStruct;
		private IntPtr _currentPointer = IntPtr.Zero;

        ~Color()
		{
            Dispose();
        }

        public void Dispose()
		{
            DeletePointer();
            GC.SuppressFinalize(this);
        }

        public IntPtr GetPointer(IntPtr? ptr = null)
        {
			DeletePointer();

			_currentStruct = new ColorStruct {
				_r = this.R,
				_g = this.G,
				_b = this.B,
				_a = this.A
			};

            // Any address passed in is overwritten by this allocation, so the struct always lands
            // in a new block recorded in _currentPointer.
            ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_currentStruct));
			_currentPointer = (IntPtr)ptr;

			Marshal.StructureToPtr(_currentStruct, (IntPtr)ptr, false);
            return (IntPtr)ptr;
        }

        #endregion
    }
}
