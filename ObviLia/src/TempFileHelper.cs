/*
 * Creates an empty file with a unique name in the first candidate folder that can be written and
 * read back, then exposes its path. Disposing the helper deletes that file.
 */
using IronPdf;
using IronPdf.Exceptions;
using System;
using System.IO;
#nullable enable
namespace ObviLia;


/// <summary>
///     An temporary file wrapper.  Useful in Using() statements
/// </summary>
internal class TempFileHelper : IDisposable
{
    public TempFileHelper(string Extension = "tmp")
    {
        // The name is a GUID, then the managed thread id and the AppDomain id, then the extension
        // with spaces and dots trimmed, so ".pdf" becomes "pdf".
        string filename = Guid.NewGuid().ToString() + Environment.CurrentManagedThreadId + AppDomain.CurrentDomain.Id + "." + Extension.Trim(' ', '.');
        // Folders are tried in this order: a TempFiles subfolder of IronPdf's temp folder, that
        // temp folder itself, the system temp path, and finally a relative Temp folder.
        foreach (var targetFolder in new string[] { Path.Combine(IronPdf.Installation.TempFolderPath, "TempFiles"), IronPdf.Installation.TempFolderPath, Path.GetTempPath(), "Temp" })
        {
            string filePath = Path.Combine(targetFolder, filename);
            try
            {
                Directory.CreateDirectory(targetFolder);
                // Writing the empty file and reading it back confirms the folder is usable before
                // it is accepted.
                File.WriteAllBytes(filePath, new byte[] { });
                File.ReadAllBytes(filePath);

                this.TempFilePath = filePath;
                return;
            }
            catch
            {
                // Any failure moves on to the next candidate folder.
                continue;
            }
        }
        // Reached only after all four folders have failed.
        throw new IronPdfProductException("IronPdf could not find any writable temporary file paths.  Please ensure the disk is not full.  You should also set IronPdf.Installation.TempFolderPath to a writable directory.");
    }
    /// <summary>
    ///     path to the actual temporary file
    /// </summary>
    public string? TempFilePath { get; private set; }

    /// <inheritdoc />
    public void Dispose()
    {
        if (TempFilePath == null)
        {
            return;
        }

        if (File.Exists(TempFilePath))
        {
            // Failures to delete are swallowed, so Dispose never throws for them.
            try
            {
                File.Delete(TempFilePath);
            }
            catch
            {
                //ignored
            }
        }
    }

    public override string? ToString()
    {
        return TempFilePath;
    }
}
