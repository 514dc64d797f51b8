namespace IronSoftware
{
    /// <summary>
    /// Identifies a document opened in the native engine, or one kept by a server under a remote id.
    /// </summary>
    public interface IDocumentId
    {
        /// <summary>
        /// The engine's id of the document; ids start at 0.
        /// </summary>
        int NativeId { get; }

        bool IsValid { get; }

        /// <summary>
        /// The id a server hands its clients for the document; null for an engine id.
        /// </summary>
        string RemoteId { get; }
    }

    public class DocumentId : IDocumentId
    {
        public int NativeId { get; }

        public bool IsValid => NativeId >= 0;

        public string RemoteId { get; }

        public DocumentId(int nativeId)
        {
            NativeId = nativeId;
        }

        /// <summary>
        /// A remote id only; the engine id is -1 (not valid) until the document is looked up.
        /// </summary>
        public DocumentId(string remoteId)
        {
            NativeId = -1;
            RemoteId = remoteId;
        }

        public override string ToString()
        {
            return RemoteId ?? NativeId.ToString();
        }
    }
}
