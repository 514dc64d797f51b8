namespace IronPdf.Annotations
{
    /// <summary>
    /// Represent an annotation as it is exchanged with the native engine.
    /// </summary>
    internal struct PdfAnnotationStruct
    {
        /// <summary>
        /// Field order and types define the layout shared with the native engine; reordering or
        /// retyping a field shifts every later one.
        /// </summary>
        public int Type;
        public double X;
        public double Y;
        public double Width;
        public double Height;
        /// <summary>
        /// These nint fields are native pointers; the constructor that takes this struct reads only
        /// Contents and Name.
        /// </summary>
        public nint Contents;
        public nint Name;
        public nint Dest;
        public nint Appearance;
        public nint State;
    }
}
