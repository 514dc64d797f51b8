/*
 * Sealed exception for licensing failures. Constructors taking an ILicensedProduct compose the
 * message from the product's Name, then a fixed sentence requiring a license outside the Visual
 * Studio development environment, then its LicensingUrl, a space and any extra message.
 */
using System;
using System.Reflection;
using IronSoftware.Licenses;

namespace IronSoftware.Exceptions
{
    [Obfuscation(Exclude = true, Feature = "renaming")]
    public sealed class LicensingException : Exception
    {
        public LicensingException() : base()
        { }

        public LicensingException(string message) : base(message)
        { }

        public LicensingException(ILicensedProduct product) : base(product.Name + " must be licensed for deployment outside of the Visual Studio development environment. " + product.LicensingUrl + " ")
        {   }

        public LicensingException(ILicensedProduct product, string message) : base(product.Name + " must be licensed for deployment outside of the Visual Studio development environment. " + product.LicensingUrl + " " + message)
        {   }
    }
}
