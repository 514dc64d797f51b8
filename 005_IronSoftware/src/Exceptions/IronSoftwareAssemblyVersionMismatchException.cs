using System;
using IronSoftware.Licenses;

namespace IronSoftware.Exceptions
{
    /// <summary>
    /// Describes a mismatch between the expected and actual native dependency version. The message
    /// is built on each read from the stored fields.
    /// </summary>
    public class IronSoftwareAssemblyVersionMismatchException : IronSoftwareDeploymentException
    {
        private readonly string _assemblyName;
        private readonly Version _actualVersion;
        private readonly Version _expectedVersion;
        private readonly IVersionFactory _versionFactory;

        public IronSoftwareAssemblyVersionMismatchException(string message) : base(message)
        {
        }

        public IronSoftwareAssemblyVersionMismatchException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// This constructor passes no message to the base class; the Message override supplies the
        /// text.
        /// </summary>
        public IronSoftwareAssemblyVersionMismatchException(string name, Version actual, Version expected, IVersionFactory version_factory)
        {
            _assemblyName = name;
            _actualVersion = actual;
            _expectedVersion = expected;
            _versionFactory = version_factory;
        }

        /// <summary>
        /// Always overrides the base text, so a message passed to the string constructors is not
        /// returned by this property.
        /// </summary>
        public override string Message
        {
            get
            {
                var m0 = string.Empty;
                
                var m1 = $"Invalid assembly version for '{_assemblyName}' (actual: {_actualVersion}; expected: {_expectedVersion}).";
                var m2 = $"This version of IronPdf requires updated native dependencies.";
                var m3 = "Please clear your build output directory of old assemblies so IronPdf can automatically download the new dependencies at runtime.";
                // With a null factory, both operands are null and concatenate as empty, giving "
                // version ".
                var m4 = _versionFactory?.GetExpectedNuGetName() + " version " + _versionFactory?.GetExpectedNuGetVersion();
                var m5 = "Alternatively, you may add NuGet package " + m4 + " to your project and rebuild.";
                m0 += m1 + " " + m2 + " " + m3 + " " + m5;

                return m0;
            }
        }
    }
}
