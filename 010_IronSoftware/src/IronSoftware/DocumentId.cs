namespace IronSoftware
{
    /// <summary>
    /// Identifies a document opened in the native engine.
    /// </summary>
    public interface IDocumentId
    {
        /// <summary>
        /// The engine's id of the document; ids start at 0.
        /// </summary>
        int NativeId { get; }

        bool IsValid { get; }
    }

    public class DocumentId : IDocumentId
    {
        public int NativeId { get; }

        public bool IsValid => NativeId >= 0;

        public DocumentId(int nativeId)
        {
            NativeId = nativeId;
        }

        public override string ToString()
        {
            return NativeId.ToString();
        }
    }
}
