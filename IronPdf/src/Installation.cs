using System.IO;
using IronPdf.Engines.Chrome;
using IronPdf.Engines.Pdfium;
using IronSoftware.Pdfium;

namespace IronPdf
{
    /// <summary>
    /// Process-wide settings of the engines, set before the first document is made.
    /// </summary>
    public static class Installation
    {
        /// <summary>
        /// Where the PDF engine's native library is looked for first.
        /// </summary>
        public static string CustomDeploymentDirectory
        {
            get => PdfClient<PdfiumEngineDeployment>.CustomDeploymentDirectory;
            set => PdfClient<PdfiumEngineDeployment>.CustomDeploymentDirectory = value;
        }

        /// <summary>
        /// Whether a missing native library may be fetched from a package feed.
        /// </summary>
        public static bool AutomaticallyDownloadNativeBinaries
        {
            set => PdfClient<PdfiumEngineDeployment>.AutomaticallyDownloadNativeBinaries = value;
        }

        /// <summary>
        /// The folder for temporary files; the system's temporary folder by default.
        /// </summary>
        public static string TempFolderPath { get; set; } = Path.GetTempPath();

        public static string ChromeBrowserCachePath { get; set; }

        /// <summary>
        /// The most renderer processes run at a time; 0 for no limit.
        /// </summary>
        public static int ChromeBrowserLimit { get; set; }

        public static ChromeGpuModes ChromeGpuMode { get; set; } = ChromeGpuModes.Disabled;

        /// <summary>
        /// Run the renderer inside this process instead of in processes of its own.
        /// </summary>
        public static bool SingleProcess { get; set; }

        /// <summary>
        /// Install the system packages the renderer needs on Linux and in Docker.
        /// </summary>
        public static bool LinuxAndDockerDependenciesAutoConfig { get; set; }

        /// <summary>
        /// Leave the renderer running when the process ends.
        /// </summary>
        public static bool SkipShutdown { get; set; }

        /// <summary>
        /// Start the renderer on its first use instead of at startup.
        /// </summary>
        public static bool SkipInitialization { get; set; }

        public static bool SendAnonymousAnalyticsAndCrashData { get; set; } = true;
    }

    /// <summary>
    /// Settings handed in by the host program.
    /// </summary>
    public static class IronPdfExternalSettings
    {
        /// <summary>
        /// The language of the calling client ("csharp", "java", "python", "nodejs", ...).
        /// </summary>
        public static string ProgrammingLanguage
        {
            get => IronSoftware.Pdfium.Deployment.ExternalSettings.ProgrammingLanguage;
            set => IronSoftware.Pdfium.Deployment.ExternalSettings.ProgrammingLanguage = value;
        }
    }
}
