/*
 * Converts LINQ to XML elements into Open XML SDK elements. It finds the SDK type for an element,
 * rebuilds an element with its whole subtree, and turns a Word drawing's anchor into an inline
 * picture.
 */
using System.Xml.Linq;
using DocumentFormat.OpenXml.Wordprocessing;
using OpenXml.Extensions;
using Xunit;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using Pic = DocumentFormat.OpenXml.Drawing.Pictures;

namespace ObviLia.Tests.OpenXml
{
    public class XElementExtensionsTests
    {
        /// <summary>
        /// The WordprocessingML, Word drawing and DrawingML namespaces the test XML is built in;
        /// the type lookup depends on both namespace and local name.
        /// </summary>
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private static readonly XNamespace Wp = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";
        private static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";

        [Fact]
        public void ElementTypeIsLookedUpByLocalName()
        {
            Assert.Equal(typeof(Paragraph), new XElement(W + "p").GetOpenXmlElementType());
            Assert.Equal(typeof(DW.Anchor), new XElement(Wp + "anchor").GetOpenXmlElementType());
            // The lookup is case sensitive: "P" matches no type and gives null.
            Assert.Null(new XElement(W + "P").GetOpenXmlElementType());
        }

        [Fact]
        public void ElementIsCreatedWithItsSubtree()
        {
            var xml = new XElement(W + "p", new XElement(W + "r", new XElement(W + "t", "Hello")));

            // The result keeps the namespace and local name, and its runs and text come along as
            // child elements.
            var element = xml.CreateOpenXmlElement();

            Assert.Equal("p", element.LocalName);
            Assert.Equal(W.NamespaceName, element.NamespaceUri);
            Assert.Equal("Hello", element.InnerText);
            Assert.Equal("r", Assert.Single(element.ChildElements).LocalName);
        }

        [Fact]
        public void PictureIsDrawnInlineFromAnAnchorWithItsSizeAndDistances()
        {
            var drawing = new XElement(W + "drawing",
                new XElement(Wp + "anchor", new XAttribute("distT", "5"), new XAttribute("distL", "7"),
                    new XElement(Wp + "extent", new XAttribute("cx", "1000"), new XAttribute("cy", "2000")),
                    new XElement(A + "graphic", new XElement(A + "xfrm", new XElement(A + "ext", new XAttribute("cx", "300"), new XAttribute("cy", "400"))))));

            // The inline size comes from the graphic's a:xfrm/a:ext (300 by 400), not from
            // wp:extent (1000 by 2000). distT and distL carry over, and the given relationship id
            // becomes the blip's embed reference.
            var inline = drawing.CreateImage("rId7").Inline;

            Assert.Equal(300L, inline.Extent.Cx.Value);
            Assert.Equal(400L, inline.Extent.Cy.Value);
            Assert.Equal(5U, inline.DistanceFromTop.Value);
            Assert.Equal(7U, inline.DistanceFromLeft.Value);
            Assert.Equal("rId7", inline.Descendants<DocumentFormat.OpenXml.Drawing.Blip>().Single().Embed.Value);
            Assert.NotNull(inline.Descendants<Pic.Picture>().SingleOrDefault());
            // A drawing with no anchor gives null instead of an image.
            Assert.Null(new XElement(W + "drawing").CreateImage("rId7"));
        }
    }
}
