using IronSoftware.Deployment;
using IronSoftware.Pdfium.Deployment;

namespace IronSoftware.Pdfium
{
    /// <summary>
    /// Deployment of the native PDF engine: the library found is handed to PdfiumInterop, which
    /// every PdfClient call goes through. Subclasses name the library and take the install
    /// directory as their only constructor argument.
    /// </summary>
    public abstract class PdfiumDeploymentBase : SmartDeploymentBase
    {
        protected PdfiumDeploymentBase(string name, string installDirectory)
            : base(name, installDirectory, NuGetPackagesConstants.PdfiumNuGetPackageName, NuGetPackagesConstants.PdfiumNuGetPackageVersion)
        {
        }

        protected override void Load(string directory)
        {
            PdfiumInterop.Initialize(new NativeLibraryLoader().LoadNativeLibrary(Name, directory));
        }
    }
}
