// Namespaces the files import without using anything from them.

namespace IronPdf.Drawing
{
}

namespace IronPdf.Logging
{
}

namespace IronSoftware.Abstractions.Extensions
{
}

namespace IronSoftware.Extensions
{
}

namespace IronSoftware.PdfTextExtractor
{
}

namespace IronSoftware.Pdfium.Fpdf.NativeEntities
{
}

namespace IronSoftware.Pdfium.Marshalers.Forms
{
}

namespace IronPdf.Bridge
{
}

namespace IronPdf.Engine.Signing
{
}

namespace IronPdf.Events
{
}

namespace IronPdf.Forms
{
}

namespace IronPdf.Internal.Pooling
{
}

namespace IronPdf.Security
{
}

namespace IronPdf.Services
{
}

namespace IronSoftware.Async
{
}

namespace IronSoftware.Extensions.Pdfium.Dto
{
}

namespace IronSoftware.Pdf
{
}

namespace IronSoftware.ThumbnailGenerator
{
}

namespace IronPdf.GrpcLayer.Api
{
}

namespace IronPdf.GrpcLayer.Drawing
{
}

namespace IronPdf.GrpcLayer.Extensions
{
}

namespace IronPdf.GrpcLayer.Forms
{
}

namespace IronPdf.GrpcLayer.Rendering
{
}

namespace IronPdf.GrpcLayer.Security
{
}
