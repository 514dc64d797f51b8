using System;
using System.Collections.Generic;
using System.IO;
using IronPdf.Engines;
using IronPdf.Pages;
using IronPdf.Rendering;
using IronSoftware;
using IronSoftware.Pdfium;

namespace IronPdf
{
    /// <summary>
    /// A PDF document open in the engine. It is itself the document's id, so it can be handed to
    /// every PdfClient call.
    /// </summary>
    public class PdfDocument : IDocumentId, IDisposable
    {
        private readonly IDocumentId _id;
        private bool _disposed;

        private static IPdfClient Client => new PdfClientAccessor().PdfClient;

        /// <summary>
        /// Opens the document from its bytes; the owner password is used when given, else the user
        /// password.
        /// </summary>
        public PdfDocument(byte[] data, string userPassword, string ownerPassword, ChangeTrackingModes trackChanges)
            : this(Client.OpenDocument(data, userPassword, ownerPassword, trackChanges), userPassword, ownerPassword)
        {
        }

        internal PdfDocument(IDocumentId id, string userPassword, string ownerPassword)
        {
            _id = id;
            UserPassword = userPassword;
            OwnerPassword = ownerPassword;
        }

        public int NativeId => _id.NativeId;

        public bool IsValid => !_disposed && _id.IsValid;

        /// <summary>
        /// Null: a document is kept by a server under an id of the server's own.
        /// </summary>
        public string RemoteId => null;

        public string UserPassword { get; }

        public string OwnerPassword { get; }

        /// <summary>
        /// The engine's reference count after the last IncrementReference; 1 when opened.
        /// </summary>
        public int ReferenceCount { get; private set; } = 1;

        public void IncrementReference()
        {
            ReferenceCount = Client.IncrementReference(this);
        }

        public IEnumerable<IPdfPage> Pages => Client.GetPageInfo(this);

        /// <summary>
        /// The document's current bytes, saved in full.
        /// </summary>
        public Stream Stream => new MemoryStream(Client.GetBytes(this, false));

        /// <summary>
        /// Marks the document as gone. The engine keeps the document until CloseDocument has been
        /// called once per reference, so the engine's copy is released there, not here.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;
        }

        public override string ToString()
        {
            return _id.ToString();
        }
    }

    public static class DocumentIdExtensions
    {
        /// <summary>
        /// The document behind an id: the document itself, or a new PdfDocument over an engine id
        /// with the passwords it was opened with.
        /// </summary>
        public static PdfDocument ToDocument(this IDocumentId id, string userPassword = "", string ownerPassword = "")
        {
            return id as PdfDocument ?? new PdfDocument(id, userPassword, ownerPassword);
        }
    }
}
