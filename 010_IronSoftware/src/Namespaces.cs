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
