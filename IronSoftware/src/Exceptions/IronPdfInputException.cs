/*
 * Exception for invalid input, offering the three standard Exception constructors, each passing
 * straight through to the base class.
 */
using System;

namespace IronSoftware.Exceptions
{
    public class IronPdfInputException : Exception
    {
        public IronPdfInputException() { }

        public IronPdfInputException(string message)
            : base(message) { }

        public IronPdfInputException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
