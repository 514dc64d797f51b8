/*
 * Exercises the server's font calls on documents made by the shared server fixture. Each test
 * builds a document, calls one font rpc through the generated client, and reads the outcome back
 * through Pdfium_Font_GetFontInfoAt or the saved bytes. Fonts are addressed by object number,
 * which CourierText, AddStandard and AddFile supply, and the replace tests expect that number to
 * stay the same. Streaming calls send an Info message first and the font bytes after it. Errors
 * come back in the reply's Exception field, not as a failed call, and the not-found test relies on
 * that.
 */
using Dalranor;
using ObviLia.Tests.Server;
using Xunit;
using static ObviLia.Tests.Pdfium2.Rpc;

namespace ObviLia.Tests.Pdfium2
{
    /// <summary>
    /// The font rpcs: fonts of documents made through the server found, added, embedded,
    /// unembedded and replaced; standard font names resolved.
    /// </summary>
    [Collection("Server")]
    public class FontRpcTests
    {
        /// <summary>
        /// Values the server takes for a font type and a standard font; the tests only compare them
        /// with what the server reports, so a font replaced as TrueType is expected to report
        /// TrueType as its Type.
        /// </summary>
        private const int TrueType = 5, TimesRoman = 8;
        /// <summary>
        /// Shared through the xUnit "Server" collection, so every test here talks to the same
        /// server and stays independent by making its own documents.
        /// </summary>
        private readonly ServerFixture _server;
        private readonly IronPdfService.IronPdfServiceClient _client;

        public FontRpcTests(ServerFixture server)
        {
            _server = server;
            _client = server.Client;
        }

        /// <summary>
        /// Unlike AddFile, this does not check the reply's Exception, so a failed lookup shows up
        /// only in the caller's assertion.
        /// </summary>
        private PdfiumFontInfoP FontAt(PdfDocumentP document, uint num) =>
            _client.Pdfium_Font_GetFontInfoAt(new PdfiumGetFontInfoAtRequestP { Document = document, FontObjNum = num }).Result;

        private PdfiumFontInfoP AddStandard(PdfDocumentP document, string name) =>
            _client.Pdfium_Font_AddViaStandardFontName(new PdfiumAddFontViaStandardFontNameRequestP { Document = document, StandardFontName = name }).Result;

        private PdfiumFontInfoP AddFile(PdfDocumentP document)
        {
            // The Info message with the target document is put in front of the chunks, so it
            // reaches the server before any font bytes.
            var result = Send(_client.Pdfium_Font_AddViaByteArray(), Chunks(FontFile()).Select(c => new PdfiumAddFontViaByteArrayRequestStreamP { FontBytesChunk = c })
                .Prepend(new PdfiumAddFontViaByteArrayRequestStreamP { Info = new() { Document = document } }));
            // Checking here makes a failed upload fail at the upload rather than at a later check
            // on its result.
            Assert.Null(result.Exception);
            return result.Result;
        }

        /// <summary>A document with "typed" in Courier; the Courier font's object number.</summary>
        private (PdfDocumentP, uint) CourierText()
        {
            var document = _server.NewDocument();
            _server.DrawText(document, "typed", "Courier");
            // Single fails unless exactly one font is named Courier, so the returned number names
            // one font object.
            var fonts = _client.Pdfium_Form_GetFontInfoCollection(new PdfiumGetFontInfoCollectionRequestP { Document = document }).Result.Value;
            return (document, fonts.Single(f => f.Name == "Courier").ObjNum);
        }

        [Fact]
        public void FindFontsGivesTheFontsWhoseNameMatches()
        {
            var (document, courier) = CourierText();
            // A second font that the pattern in this test must not match.
            _server.DrawText(document, "plain", "Helvetica", 600);

            // '^Cour' anchors at the start of the name, so Courier matches and Helvetica does not,
            // and exactly one result is expected.
            var found = _client.Pdfium_Font_FindFonts(new PdfiumFindFontsRequestP { Document = document, Regex = "^Cour" }).Result.Value;

            Assert.Equal(courier, Assert.Single(found).ObjNum);
        }

        [Fact]
        public void GetFontInfoAtReadsTheFontOfTheObjectNumber()
        {
            var (document, courier) = CourierText();

            var font = FontAt(document, courier);

            // Courier is drawn as a standard font with no font file, so it reads back as not
            // embedded.
            Assert.Equal(("Courier", false), (font.Name, font.IsEmbedded));
        }

        [Fact]
        public void AddViaStandardFontNameAddsTheStandardFont()
        {
            var document = _server.NewDocument();

            var font = AddStandard(document, "Courier-Bold");

            Assert.Equal(("Courier-Bold", false), (font.Name, font.IsEmbedded));
            // Reading the number back shows the font was written into the document, not only
            // echoed in the reply.
            Assert.Equal("Courier-Bold", FontAt(document, font.ObjNum).Name);
        }

        [Fact]
        public void AddViaStandardFontEnumValAddsTheFontOfTheValue()
        {
            var document = _server.NewDocument();

            // TimesRoman is expected to resolve to the PDF name Times-Roman.
            var font = _client.Pdfium_Font_AddViaStandardFontEnumVal(new PdfiumAddFontViaStandardFontEnumValRequestP { Document = document, StandardFontEnumVal = TimesRoman }).Result;

            Assert.Equal("Times-Roman", FontAt(document, font.ObjNum).Name);
        }

        [Fact]
        public void AddViaByteArrayEmbedsTheStreamedFontFile()
        {
            var document = _server.NewDocument();

            var font = AddFile(document);

            // A font added from a file is embedded, and its name read back by object number must
            // match the name in the add reply.
            Assert.True(font.IsEmbedded);
            Assert.Equal(font.Name, FontAt(document, font.ObjNum).Name);
        }

        [Fact]
        public void EmbedViaByteArrayEmbedsTheFileIntoTheFont()
        {
            var document = _server.NewDocument();
            // Starts from an unembedded standard font, so the embed call has something to change.
            var courier = AddStandard(document, "Courier");

            // EmbedAsType asks for the streamed file to be embedded as TrueType into the existing
            // font object, which keeps its number.
            var result = Send(_client.Pdfium_Font_EmbedViaByteArray(), Chunks(FontFile()).Select(c => new PdfiumEmbedFontViaByteArrayRequestStreamP { FontBytesChunk = c })
                .Prepend(new PdfiumEmbedFontViaByteArrayRequestStreamP { Info = new() { Document = document, FontObjNum = courier.ObjNum, EmbedAsType = TrueType } }));

            Assert.True(result.Success);
            Assert.True(FontAt(document, courier.ObjNum).IsEmbedded);
        }

        [Fact]
        public void UnEmbedFontViaObjNumTakesTheFontFileOut()
        {
            var document = _server.NewDocument();
            var font = AddFile(document);

            // The reply's Result is the object number of the font that lost its file.
            var result = _client.Pdfium_Font_UnEmbedFontViaObjNum(new PdfiumUnEmbedFontViaObjNumRequestP { Document = document, ObjNum = font.ObjNum });

            Assert.Equal(font.ObjNum, result.Result);
            Assert.False(FontAt(document, font.ObjNum).IsEmbedded);
        }

        [Fact]
        public void UnEmbedFontViaRegexFontNameTakesTheFileOutOfTheMatchingFont()
        {
            var document = _server.NewDocument();
            var font = AddFile(document);

            // Anchored at both ends, so only a font with exactly this name matches, not one whose
            // name merely contains it.
            var result = _client.Pdfium_Font_UnEmbedFontViaRegexFontName(new PdfiumUnEmbedFontViaRegexFontNameRequestP { Document = document, RegexFontName = "^" + font.Name + "$" });

            Assert.Equal(font.ObjNum, result.Result);
            Assert.False(FontAt(document, font.ObjNum).IsEmbedded);
        }

        [Fact]
        public void UnEmbeddingAFontNotInTheDocumentIsReportedInTheReply()
        {
            var (document, _) = CourierText();

            // Courier is in the document but nothing is named NoSuchFont, so the reply carries an
            // error whose message names the pattern.
            var result = _client.Pdfium_Font_UnEmbedFontViaRegexFontName(new PdfiumUnEmbedFontViaRegexFontNameRequestP { Document = document, RegexFontName = "NoSuchFont" });

            Assert.Contains("NoSuchFont", result.Exception.Message);
        }

        [Fact]
        public void ReplaceViaStandardFontNameMakesTheFontTheStandardFont()
        {
            var (document, courier) = CourierText();

            var result = _client.Pdfium_Font_ReplaceViaStandardFontName(new PdfiumReplaceFontViaStandardFontNameRequestP { Document = document, FontObjNum = courier, StandardFontName = "Helvetica" });

            // The font object keeps its number and only its font changes, so the page text below
            // still reads "typed".
            Assert.Equal(courier, result.Result);
            Assert.Equal("Helvetica", FontAt(document, courier).Name);
            Assert.Equal("typed", _server.PageText(document));
        }

        [Fact]
        public void ReplaceViaStandardFontEnumValMakesTheFontTheStandardFontOfTheValue()
        {
            var (document, courier) = CourierText();

            var result = _client.Pdfium_Font_ReplaceViaStandardFontEnumVal(new PdfiumReplaceFontViaStandardFontEnumValRequestP { Document = document, FontObjNum = courier, StandardFontEnumVal = TimesRoman });

            Assert.Equal(courier, result.Result);
            Assert.Equal("Times-Roman", FontAt(document, courier).Name);
        }

        [Fact]
        public void ReplaceViaByteArrayMakesTheFontTheStreamedFile()
        {
            var (document, courier) = CourierText();

            // ReplaceAsType TrueType makes the existing font object an embedded TrueType font
            // built from the streamed file.
            var result = Send(_client.Pdfium_Font_ReplaceViaByteArray(), Chunks(FontFile()).Select(c => new PdfiumReplaceFontViaByteArrayRequestStreamP { FontBytesChunk = c })
                .Prepend(new PdfiumReplaceFontViaByteArrayRequestStreamP { Info = new() { Document = document, FontObjNum = courier, ReplaceAsType = TrueType } }));

            Assert.Equal(courier, result.Result);
            var font = FontAt(document, courier);
            Assert.Equal((true, TrueType), (font.IsEmbedded, font.Type));
            // Latin1 maps each byte to one character, so regular expressions can scan the raw
            // saved file.
            var saved = System.Text.Encoding.Latin1.GetString(_server.GetBytes(document));
            // The font dictionary must name the LiberationSans base font and hold Subtype
            // TrueType, Type Font and then Widths in that order.
            Assert.Matches("<</BaseFont/LiberationSans/[^>]*/Subtype/TrueType/Type/Font/Widths", saved);
            // WinAnsi's code 150 is the en dash, 556 units wide in the font.
            var widths = System.Text.RegularExpressions.Regex.Match(saved, @"/FirstChar 32/[^>]*/Widths\[([^\]]*)\]").Groups[1].Value.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Widths begins at FirstChar 32, so character code 150 is at index 150 - 32 = 118.
            Assert.Equal("556", widths[150 - 32]);
        }

        [Fact]
        public void ResolveStandardFontNameGivesThePdfName()
        {
            // A lower-case spelling with a space resolves to the hyphenated PDF standard name.
            Assert.Equal("Helvetica-Bold", _client.Pdfium_Font_ResolveStandardFontName(new PdfiumResolveStandardFontNameRequestP { FontName = "helvetica bold" }).Result);
        }

        [Fact]
        public void GetStandardFontNameGivesTheNameOfTheValue()
        {
            // Value 13 is expected to give ZapfDingbats.
            Assert.Equal("ZapfDingbats", _client.Pdfium_Font_GetStandardFontName(new PdfiumGetStandardFontNameRequestP { FontVal = 13 }).Result);
        }
    }
}
