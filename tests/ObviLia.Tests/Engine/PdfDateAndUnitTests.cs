using IronSoftware.Pdfium;
using IronSoftware.Pdfium.Helpers;
using Xunit;

namespace ObviLia.Tests.Engine
{
    /// <summary>
    /// PDF date strings, and the unit and pixel-size rules page rendering rests on.
    /// </summary>
    public class PdfDateAndUnitTests
    {
        private class FixedOffsetFormatter : PdfDateFormatter
        {
            private readonly TimeSpan _offset;
            public FixedOffsetFormatter(TimeSpan offset) => _offset = offset;
            public override TimeSpan GetTimeZoneOffset(DateTime time) => _offset;
        }

        [Fact]
        public void DatesAreWrittenWithTheLocalOffsetInPdfForm()
        {
            var date = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Unspecified);

            Assert.Equal("D:20240102030405-03'30'", new FixedOffsetFormatter(new TimeSpan(-3, -30, 0)).Convert(date));
            Assert.Equal("D:20240102030405+05'45'", new FixedOffsetFormatter(new TimeSpan(5, 45, 0)).Convert(date));
            Assert.Equal("D:20240102030405Z", new FixedOffsetFormatter(TimeSpan.Zero).Convert(date));
        }

        [Theory]
        [InlineData("D:20200101120000+02'00'", "2020-01-01T10:00:00")]
        [InlineData("D:20200101120000-05'30'", "2020-01-01T17:30:00")]
        [InlineData("D:20200101120000Z", "2020-01-01T12:00:00")]
        [InlineData("20200615", "2020-06-15T00:00:00")]
        [InlineData("D:2020", "2020-01-01T00:00:00")]
        public void DatesAreParsedToUtcClockTime(string text, string expected)
        {
            Assert.Equal(DateTime.Parse(expected), new PdfDateFormatter().Convert(text));
        }

        [Fact]
        public void DatesKeepTheirYearUnderACultureWithAnotherCalendar()
        {
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
            try
            {
                Assert.Equal("D:20240102030405Z", new FixedOffsetFormatter(TimeSpan.Zero).Convert(new DateTime(2024, 1, 2, 3, 4, 5)));
                Assert.Equal(new DateTime(2020, 1, 1), new PdfDateFormatter().Convert("D:20200101Z"));
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TextWithoutAYearIsNoDate()
        {
            Assert.Throws<FormatException>(() => new PdfDateFormatter().Convert("D:20"));
        }

        [Fact]
        public void MillimetresPointsAndPixelsConvert()
        {
            Assert.Equal(72, 25.4.ConvertMMToPoint(), 3);
            Assert.Equal(25.4, 72d.ConvertPointToMM(), 3);
            Assert.Equal(96, 72d.ConvertPointToPixels(96), 3);
        }

        [Theory]
        // A4 portrait (595 x 842 pt) at 72 dpi, then limited by width, by height, and by both.
        [InlineData(null, null, 595, 842)]
        [InlineData(300, null, 300, 424.54)]
        [InlineData(null, 421, 297.5, 421)]
        [InlineData(300, 300, 211.99, 300)]
        [InlineData(1000, 1000, 595, 842)]
        public void RenderSizeKeepsThePageRatioWithinTheLimits(int? maxWidth, int? maxHeight, double width, double height)
        {
            var size = IronSoftware.Pdfium.PdfClient<TestEngineDeployment>.CalculateWidthAndHeightByDPI(maxWidth, maxHeight, 72, 0, 595, 842, 0);

            Assert.Equal(width, size.width, 1);
            Assert.Equal(height, size.height, 1);
        }

        private class TestEngineDeployment : PdfiumDeploymentBase
        {
            public TestEngineDeployment(string installDirectory) : base("TestEngine", installDirectory)
            {
            }
        }
    }
}
