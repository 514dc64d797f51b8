using System;

namespace IronPdf.Exceptions
{
    /// <summary>
    /// A failure of the PDF engine itself (not of the document or the caller's input).
    /// </summary>
    public class IronPdfProductException : Exception
    {
        public IronPdfProductException(string message) : base(message)
        {
        }
    }
}
