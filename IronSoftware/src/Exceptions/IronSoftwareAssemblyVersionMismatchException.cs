/*
 * Deployment exception reporting that an assembly's version differs from the one expected. The
 * four-argument constructor stores the assembly name, both versions and an IVersionFactory. The
 * Message override assembles four sentences from them: the mismatch itself, the need for updated
 * native dependencies, a request to clear old assemblies from the build output, and a hint naming
 * the NuGet package and version taken from the factory.
 */
using System;
using IronSoftware.Licenses;

namespace IronSoftware.Exceptions
{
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

        public IronSoftwareAssemblyVersionMismatchException(string name, Version actual, Version expected, IVersionFactory versionFactory)
        {
            _assemblyName = name;
            _actualVersion = actual;
            _expectedVersion = expected;
            _versionFactory = versionFactory;
        }

        public override string Message
        {
            get
            {
                var fullMessage = string.Empty;
                
                var versionMismatch = $"Invalid assembly version for '{_assemblyName}' (actual: {_actualVersion}; expected: {_expectedVersion}).";
                var needsNativeUpdate = $"This version of IronPdf requires updated native dependencies.";
                var clearOutput = "Please clear your build output directory of old assemblies so IronPdf can automatically download the new dependencies at runtime.";
                // With a null factory both ?. calls yield null, which concatenates as empty, so
                // this reads " version " with no package name or number.
                var packageAndVersion = _versionFactory?.GetExpectedNuGetName() + " version " + _versionFactory?.GetExpectedNuGetVersion();
                var addPackageHint = "Alternatively, you may add NuGet package " + packageAndVersion + " to your project and rebuild.";
                fullMessage += versionMismatch + " " + needsNativeUpdate + " " + clearOutput + " " + addPackageHint;

                return fullMessage;
            }
        }
    }
}
