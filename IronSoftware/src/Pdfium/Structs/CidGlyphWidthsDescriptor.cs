/*
 * Copies one ICidGlyphWidths entry into unmanaged memory as a CIDGlyphWidthStruct for native code.
 * GetPointer copies Values into a newly allocated float array. It then writes the struct either to
 * a caller-supplied address, such as a slot in a font's width array, or to a block it allocates
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace IronSoftware.Pdfium.Structs;

internal class CidGlyphWidthsDescriptor : ICidGlyphWidths, IMarshalableStruct
{
    #region Operator

    public static implicit operator IntPtr(CidGlyphWidthsDescriptor settings)
    {
        return settings.GetPointer();
    }

    #endregion

    #region Properties

    public IReadOnlyList<float> Values { get; }
    public bool IsArray { get; }
    #endregion
    #region Constructor

    /// <summary>
    /// Convert to unmanaged structure
    /// </summary>
    /// <param name="value"></param>
    internal CidGlyphWidthsDescriptor(ICidGlyphWidths value)
    {
        Values = value.Values;
        IsArray = value.IsArray;
    }

    #endregion

    #region Pointers

    private IntPtr currentPointer = IntPtr.Zero;
    private bool skipFreeManagedPointer;
    private CIDGlyphWidthStruct currentStruct;

    public void Dispose()
    {
        DeletePointer();
    }

    public IntPtr GetPointer(IntPtr? ptr = null)
    {
        DeletePointer();

        var structure = new CIDGlyphWidthStruct();
        structure.IsManagedMemory = 1;
        structure.IsArray = IsArray ? 1 : 0;


        // An empty Values list gives a count of 0 and a zero Values pointer instead of an
        // allocation.
        structure.ValueCount = (uint)Values.Count;
        if (Values.Count > 0)
        {
            structure.Values = Marshal.AllocHGlobal(Marshal.SizeOf<float>() * Values.Count);
            Marshal.Copy(Values.ToArray(), 0, structure.Values, Values.Count);
        }
        else
            structure.Values = IntPtr.Zero;

        currentStruct = structure;
        // Records whether the struct lives in caller memory, which is true whenever an address is
        // passed in.
        skipFreeManagedPointer = ptr != null;
        if (ptr == null)
            ptr = Marshal.AllocHGlobal(Marshal.SizeOf(structure));
        currentPointer = ptr.Value;
        Marshal.StructureToPtr(structure, ptr.Value, false);

    
        return ptr.Value;
    }

    public void DeletePointer()
    {
    }
    #endregion
}
