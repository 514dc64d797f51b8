/*
 * Lets Json.NET store an IAnyImage as a single base64 string. Writing exports the image as JPEG
 * bytes and encodes them. Reading decodes the string and builds an AnyBitmap from those bytes, so
 * a round trip gives back JPEG-encoded image data.
 */
using IronSoftware.Drawing;

using System;

using JsonSerializer = Newtonsoft.Json.JsonSerializer;
using JsonReader = Newtonsoft.Json.JsonReader;
using JsonWriter = Newtonsoft.Json.JsonWriter;
using JsonConverter = Newtonsoft.Json.JsonConverter;

namespace IronSoftware.Pdfium.Helpers;
internal class IAnyImageJsonConverter : Newtonsoft.Json.JsonConverter<IAnyImage>
{
    public override void WriteJson(JsonWriter writer, IAnyImage value, JsonSerializer serializer)
    {
        byte[] imageBytes = value.ExportBytesAsJpg();
        string strImageBytes = Convert.ToBase64String(imageBytes);
        writer.WriteValue(strImageBytes);
    }

    public override IAnyImage ReadJson(JsonReader reader, Type objectType, IAnyImage existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        // Expects the current token to be the base64 string that WriteJson produced.
        var strImageBytes = (string)reader.Value;
        var imageBytes = Convert.FromBase64String(strImageBytes);
        var bitmap = new AnyBitmap(imageBytes);
        return bitmap;
    }
}
