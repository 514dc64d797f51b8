using Dalranor;
using IronSoftware;

namespace IronPdf.GrpcLayer
{
    /// <summary>
    /// Documents as the contract names them: by the id the server keeps them under.
    /// </summary>
    public static class PdfDocumentApi
    {
        public static IDocumentId FromProto(PdfDocumentP document)
        {
            return new DocumentId(document.DocumentId);
        }

        public static PdfDocumentP ToProto(IDocumentId document)
        {
            return new PdfDocumentP { DocumentId = document.RemoteId };
        }
    }
}
