using System;
using System.Runtime.InteropServices;

namespace IronSoftware
{
    // see fpdf_annot.h
    [StructLayout(LayoutKind.Sequential)]
    internal struct FormFieldStruct
    {
        /// <summary>
        /// Declaration order and field types must match the native struct exactly. Each pointer is
        /// paired with the length or count field before it, so keep each pair together when
        /// editing.
        /// </summary>
        internal uint ObjNum;
        internal int ChoiceCount;
        internal IntPtr ChoiceLengths;
        internal IntPtr Choices;
        internal int DefaultAppearanceLength;
        internal IntPtr DefaultAppearance;
        internal int NameLength;
        internal IntPtr Name;
        internal int FullNameLength;
        internal IntPtr FullName;
        internal int ValueLength;
        internal IntPtr Value;
        internal int RichTextValueLength;
        internal IntPtr RichTextValue;
        internal int FormTypeLength;
        internal IntPtr FormType;
        internal int ObjTypeLength;
        internal IntPtr ObjType;
        internal int AnnotCount;
        internal IntPtr Annots;
        internal int FormFlags; //fpdf_formfill.h - value of Flags retrurned by FPDFAnnot_GetFormFieldFlags
        /// <summary>
        /// MaxLen is meaningful only for text fields.
        /// </summary>
        internal int MaxLen; //fpdf_formfill.h - for textfield only, it means maximus number of reserved chars fo the Value field, can be ignored if it's not textfield
        internal int IsManagedMemory;
    }
}
