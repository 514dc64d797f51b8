/*
 * Converts an IronSoftware.Drawing color into this namespace's Color.ColorStruct by copying the R,
 * G, B and A channels.
 */
using IronSoftware.Pdfium.Structs;

using IS = IronSoftware.Drawing;

namespace IronSoftware.Pdfium.Marshalers;

internal static class ColorStructExtensions
{
    internal static Color.ColorStruct ToStruct(this IS.Color color)
    {
        var V = new Color.ColorStruct();
        V._r = color.R;
        V._g = color.G;
        V._b = color.B;
        V._a = color.A;
        return V;
    }
}
