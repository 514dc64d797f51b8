/*
 * Turns LINQ to XML elements into Open XML SDK objects in three ways. A read-only table maps an
 * element's local name to an SDK type. A general converter writes the element out as XML text and
 * reads it back with OpenXmlReader as a typed element. An image builder reads spacing and size
 * from a wp:inline or wp:anchor child and builds a new inline picture that embeds a given
 * relationship id. The three methods are independent: none calls another, and the only shared
 * state is the static table.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Drawing;
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Office2010.Word.Drawing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;

namespace OpenXml.Extensions
{
    /// <summary>
    /// Extension methods on XElement; the table is the only static data, and it is never changed
    /// after initialization.
    /// </summary>
    public static class XElementExtensions
    {
        /// <summary>
        /// Keyed by local name alone, so the namespace is ignored: "ext" always gives BlipExtension
        /// and "top" always gives TopBorder, whatever schema the element comes from. Lookups use
        /// the default case-sensitive string comparer, so "AlternateContent" matches but
        /// "alternateContent" does not. A duplicate key in this initializer throws when the class
        /// is first used, which breaks every method here.
        /// </summary>
        private static readonly Dictionary<string, Type> ElementMapping = new Dictionary<string, Type>()
        {
			{"p", typeof(DocumentFormat.OpenXml.Wordprocessing.Paragraph)},
            {"pPr", typeof(DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties)},
            {"r", typeof(DocumentFormat.OpenXml.Wordprocessing.Run)},
            {"rPr", typeof(DocumentFormat.OpenXml.Wordprocessing.RunProperties)},
            {"t", typeof(DocumentFormat.OpenXml.Wordprocessing.Text)},
            {"pStyle", typeof(DocumentFormat.OpenXml.Wordprocessing.ParagraphStyleId)},
            {"hdr", typeof(DocumentFormat.OpenXml.Wordprocessing.Header)},
            {"tbl", typeof(DocumentFormat.OpenXml.Wordprocessing.Table)},
            {"tblPr", typeof(DocumentFormat.OpenXml.Wordprocessing.TableProperties)},
            {"tr", typeof(DocumentFormat.OpenXml.Wordprocessing.TableRow)},
            {"tc", typeof(DocumentFormat.OpenXml.Wordprocessing.TableCell)},
            {"sectPr", typeof(DocumentFormat.OpenXml.Wordprocessing.SectionProperties)},
            {"bookmarkStart", typeof(DocumentFormat.OpenXml.Wordprocessing.BookmarkStart)},
            {"bookmarkEnd", typeof(DocumentFormat.OpenXml.Wordprocessing.BookmarkEnd)},
            {"hyperlink", typeof(DocumentFormat.OpenXml.Wordprocessing.Hyperlink)},
            {"sdtContent", typeof(DocumentFormat.OpenXml.Wordprocessing.SdtContentBlock)},
            {"proofErr", typeof(DocumentFormat.OpenXml.Wordprocessing.ProofError)},
            {"noProof", typeof(DocumentFormat.OpenXml.Wordprocessing.NoProof)},
            {"AlternateContent", typeof(DocumentFormat.OpenXml.AlternateContent)},
            {"Choice", typeof(DocumentFormat.OpenXml.AlternateContentChoice)},
            {"drawing", typeof(DocumentFormat.OpenXml.Wordprocessing.Drawing)},
            {"anchor", typeof(DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor)},
            {"simplePos", typeof(DocumentFormat.OpenXml.Drawing.Wordprocessing.SimplePosition)},
            {"positionH", typeof(DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition)},
            {"positionV", typeof(DocumentFormat.OpenXml.Drawing.Wordprocessing.VerticalPosition)},
            {"effectExtent", typeof(DocumentFormat.OpenXml.Drawing.Wordprocessing.EffectExtent)},
            {"extent", typeof(DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent)},
            {"wrapTopAndBottom",typeof(DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapTopBottom)},
            {"docPr",typeof(DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties)},
            {"cNvGraphicFramePr",typeof(DocumentFormat.OpenXml.Drawing.Wordprocessing.NonVisualGraphicFrameDrawingProperties)},
            {"graphicFrameLocks",typeof(DocumentFormat.OpenXml.Drawing.GraphicFrameLocks)},
            {"graphic",typeof(DocumentFormat.OpenXml.Drawing.Graphic)},
            {"graphicData",typeof(DocumentFormat.OpenXml.Drawing.GraphicData)},
            {"blip",typeof(DocumentFormat.OpenXml.Drawing.Blip)},
            {"textbox", typeof(DocumentFormat.OpenXml.Vml.TextBox)},
            {"inline", typeof(DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline)},
            {"pic", typeof(DocumentFormat.OpenXml.Drawing.Pictures.Picture)},
            {"nvPicPr", typeof(DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties)},
            {"cNvPr", typeof(DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties)},
            {"cNvPicPr", typeof(DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureDrawingProperties)},
            {"blipFill", typeof(DocumentFormat.OpenXml.Drawing.Pictures.BlipFill)},
            {"extLst", typeof(DocumentFormat.OpenXml.Drawing.BlipExtensionList)},
            {"ext", typeof(DocumentFormat.OpenXml.Drawing.BlipExtension)},
            {"useLocalDpi", typeof(DocumentFormat.OpenXml.Office2010.Drawing.UseLocalDpi)},
            {"stretch", typeof(DocumentFormat.OpenXml.Drawing.Stretch)},
            {"fillRect", typeof(DocumentFormat.OpenXml.Drawing.FillRectangle)},
            {"xfrm", typeof(DocumentFormat.OpenXml.Drawing.Transform2D)},
            {"prstGeom", typeof(DocumentFormat.OpenXml.Drawing.PresetGeometry)},
            {"avLst", typeof(DocumentFormat.OpenXml.Drawing.AdjustValueList)},
            {"spPr", typeof(DocumentFormat.OpenXml.Drawing.ShapeProperties)},
            {"off", typeof(DocumentFormat.OpenXml.Drawing.Offset)},
            {"tblStyle", typeof(DocumentFormat.OpenXml.Wordprocessing.TableStyle)},
            {"bidiVisual", typeof(DocumentFormat.OpenXml.Wordprocessing.BiDiVisual)},
            {"tblW", typeof(DocumentFormat.OpenXml.Wordprocessing.TableWidth)},
            {"tblInd", typeof(DocumentFormat.OpenXml.Wordprocessing.TableIndentation)},
            {"tblBorders", typeof(DocumentFormat.OpenXml.Wordprocessing.TableBorders)},
            {"top", typeof(DocumentFormat.OpenXml.Wordprocessing.TopBorder)},
            {"left", typeof(DocumentFormat.OpenXml.Wordprocessing.LeftBorder)},
            {"bottom", typeof(DocumentFormat.OpenXml.Wordprocessing.BottomBorder)},
            {"right", typeof(DocumentFormat.OpenXml.Wordprocessing.RightBorder)},
            {"insideH", typeof(DocumentFormat.OpenXml.Wordprocessing.InsideHorizontalBorder)},
            {"insideV", typeof(DocumentFormat.OpenXml.Wordprocessing.InsideVerticalBorder)},
            {"tblLook", typeof(DocumentFormat.OpenXml.Wordprocessing.TableLook)},
            {"tblGrid", typeof(DocumentFormat.OpenXml.Wordprocessing.TableGrid)},
            {"object", typeof(DocumentFormat.OpenXml.Wordprocessing.EmbeddedObject)},
            {"spacing", typeof(DocumentFormat.OpenXml.Wordprocessing.Spacing)},
            {"tabs", typeof(DocumentFormat.OpenXml.Wordprocessing.Tabs)},
            {"wsp", typeof(DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape)},
            {"sizeRelH", typeof(DocumentFormat.OpenXml.Office2010.Word.Drawing.RelativeWidth)},
            {"sizeRelV", typeof(DocumentFormat.OpenXml.Office2010.Word.Drawing.RelativeHeight)},
            {"Fallback", typeof(DocumentFormat.OpenXml.AlternateContentFallback)},
            {"tab", typeof(DocumentFormat.OpenXml.Wordprocessing.TabStop)},
            {"cNvSpPr", typeof(DocumentFormat.OpenXml.Office2010.Word.DrawingShape.NonVisualDrawingShapeProperties)},
            {"noFill", typeof(DocumentFormat.OpenXml.Drawing.NoFill)},
            {"ln", typeof(DocumentFormat.OpenXml.Drawing.Outline)},
            {"txbx", typeof(DocumentFormat.OpenXml.Office2010.Word.DrawingShape.TextBoxInfo2)},
            {"bodyPr", typeof(DocumentFormat.OpenXml.Office2010.Word.DrawingShape.TextBodyProperties)},
            {"pctWidth", typeof(DocumentFormat.OpenXml.Office2010.Word.Drawing.PercentageWidth)},
            {"pict", typeof(DocumentFormat.OpenXml.Wordprocessing.Picture)},
            {"spLocks", typeof(DocumentFormat.OpenXml.Drawing.ShapeLocks)},
            {"miter", typeof(DocumentFormat.OpenXml.Drawing.Miter)},
            {"headEnd", typeof(DocumentFormat.OpenXml.Drawing.HeadEnd)},
            {"tailEnd", typeof(DocumentFormat.OpenXml.Drawing.TailEnd)},
            {"txbxContent", typeof(DocumentFormat.OpenXml.Wordprocessing.TextBoxContent)},
            {"spAutoFit", typeof(DocumentFormat.OpenXml.Drawing.ShapeAutoFit)},
            {"pctHeight", typeof(DocumentFormat.OpenXml.Office2010.Word.Drawing.PercentageHeight)},
            {"shapetype", typeof(DocumentFormat.OpenXml.Vml.Shapetype)},
            {"shape", typeof(DocumentFormat.OpenXml.Vml.Shape)},
            {"sz", typeof(DocumentFormat.OpenXml.Wordprocessing.FontSize)},
            {"szCs", typeof(DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript)},
            {"lang", typeof(DocumentFormat.OpenXml.Wordprocessing.Languages)},
            {"pBdr", typeof(DocumentFormat.OpenXml.Wordprocessing.ParagraphBorders)},
            {"i", typeof(DocumentFormat.OpenXml.Wordprocessing.Italic)},
            {"iCs", typeof(DocumentFormat.OpenXml.Wordprocessing.ItalicComplexScript)},
            {"color", typeof(DocumentFormat.OpenXml.Wordprocessing.Color)},
            {"rFonts", typeof(DocumentFormat.OpenXml.Wordprocessing.RunFonts)},
            {"stroke", typeof(DocumentFormat.OpenXml.Vml.Stroke)},
        };

        /// <summary>
        /// Looks the element's local name up in the table and returns the mapped SDK type, or null
        /// when the name is not listed; it never throws for unknown names. For example, a w:tbl
        /// element gives Table, and an a:ext inside a:xfrm still gives BlipExtension.
        /// </summary>
        public static Type GetOpenXmlElementType(this XElement xElement)
        {
            // LocalName drops the prefix and namespace, so w:p and any other element named p
            // resolve to the same entry.
            string name = xElement.Name.LocalName;
            Type t;
            if (ElementMapping.TryGetValue(name, out t))
                return t;
            return null;
        }

        /// <summary>
        /// Round-trips the element through text: it serializes the element into a memory stream,
        /// rewinds, and has OpenXmlReader load the first element it finds, with its subtree, as an
        /// SDK object. It returns null when the reader finds nothing to read. Unlike the type
        /// lookup, it needs no entry in the table.
        /// </summary>
        public static OpenXmlElement CreateOpenXmlElement(this XElement xElement)
        {
            using (MemoryStream documentStream = new MemoryStream())
            {
                using (StreamWriter streamWriter = new StreamWriter(documentStream))
                {
                    streamWriter.Write(xElement.ToString());
                    // StreamWriter buffers its output; without this flush the stream could still
                    // be empty when the reader starts, and the method would return null.
                    streamWriter.Flush();
                    // Writing leaves the position at the end of the stream, so it is moved back to
                    // the start before the reader reads it.
                    documentStream.Seek(0, SeekOrigin.Begin);
                    using (OpenXmlReader openXmlReader = OpenXmlReader.Create(documentStream))
                    {
                        // Read moves the reader to the first node; it is false when the stream
                        // holds nothing readable.
                        if (openXmlReader.Read())
                        {
                            // LoadCurrentElement builds the current element together with all its
                            // descendants as one SDK element tree.
                            OpenXmlElement newElement = openXmlReader.LoadCurrentElement();
                            if (newElement != null)
                                return newElement;
                        }
                    }
                }
            }
            // Reached when nothing was read or no element was loaded.
            return null;
        }

        /// <summary>
        /// Expects a drawing-level element whose direct child is wp:inline or wp:anchor, and always
        /// returns a wp:inline picture, even when the source is an anchor. From the source it keeps
        /// only the four wrap distances and the size; anchor positioning is not copied.
        /// relationshipId is written unchecked into the blip's embed attribute, so it must name an
        /// image relationship of the part that will hold the drawing. The method returns null when
        /// neither child exists or when building the tree throws.
        /// </summary>
        public static DocumentFormat.OpenXml.Wordprocessing.Drawing CreateImage(this XElement xElement, string relationshipId)
        {
            // extract the names of elements that are used to create the image
            XNamespace aNs = "http://schemas.openxmlformats.org/drawingml/2006/main";
            // The wordprocessingDrawing namespace qualifies inline, anchor and extent; aNs
            // qualifies xfrm and ext.
            XNamespace wpNs = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";
            // Elements looks only at direct children, so a wp:inline nested deeper is not found.
            IEnumerable<XElement> drawingChildren = xElement.Elements(wpNs + "inline");
            // An inline child takes priority; anchor children are looked at only when there is no
            // inline.
            if (!drawingChildren.Any())
            {
                drawingChildren = xElement.Elements(wpNs + "anchor");
            }

            if (drawingChildren.Any())
            {
                // When several matching children exist, only the first one is used.
                XElement inlineOrAnchor = drawingChildren.FirstOrDefault();

                // extract the relative positions of the image
                uint distT = (uint)Convert.ToInt32(inlineOrAnchor.Attribute("distT")?.Value);
                // A missing attribute yields a null string, which Convert.ToInt32 turns into 0.
                // The int result is then cast to uint, so distB="114300" gives 114300. Text that
                // is not an integer throws here, outside the try block, so the exception reaches
                // the caller.
                uint distB = (uint)Convert.ToInt32(inlineOrAnchor.Attribute("distB")?.Value);
                uint distL = (uint)Convert.ToInt32(inlineOrAnchor.Attribute("distL")?.Value);
                uint distR = (uint)Convert.ToInt32(inlineOrAnchor.Attribute("distR")?.Value);

                // create a unique image name
                string imageName = "Img" + Guid.NewGuid().ToString();

                // create a random image ID
                uint pictureId = BitConverter.ToUInt32(Guid.NewGuid().ToByteArray(), 0);

                // extract the basic dimentions of the image
                XElement extent = inlineOrAnchor.Element(wpNs + "extent");
                // Parsed as int and then widened to Int64, so cx="914400" gives 914400. If
                // wp:extent is absent, extent is null and this line throws before the try block.
                Int64 baseCx = Convert.ToInt32(extent.Attribute("cx")?.Value);
                Int64 baseCy = Convert.ToInt32(extent.Attribute("cy")?.Value);

                // extract the updated dimentions of the image
                Int64 cx = baseCx;
                // The wp:extent size is the default, used when no transform extent exists further
                // down.
                Int64 cy = baseCy;
                // Descendants searches the whole subtree, so the first a:xfrm/a:ext anywhere below
                // wins, usually the picture's shape properties. For example, wp:extent cx=914400
                // with a:ext cx=1828800 gives 1828800, and that value is written both to the new
                // wp:extent and to the new a:ext.
                XElement xfrmExtent = xElement.Descendants(aNs + "xfrm").Elements(aNs + "ext").FirstOrDefault();
                if (xfrmExtent != null)
                {
                    cx = Convert.ToInt32(xfrmExtent.Attribute("cx")?.Value);
                    // Once an a:ext is found, both values are taken from it; if it lacks cy,
                    // Convert gives 0 and that 0 replaces the base height.
                    cy = Convert.ToInt32(xfrmExtent.Attribute("cy")?.Value);
                }

                // create the element to be returned
                try
                {
                    // Builds the picture as a fixed template. docPr always has Id 1, while the
                    // picture's non-visual Id comes from the first four bytes of a new Guid, so it
                    // differs on every call. Both carry the same "Img"-plus-Guid name. The blip
                    // embeds relationshipId with print compression and is stretched to fill its
                    // frame. The shape is a rectangle at offset 0,0 with the chosen size.
                    var drawing =
                        new DocumentFormat.OpenXml.Wordprocessing.Drawing(
                            new DW.Inline(
                                new DW.Extent() { Cx = cx, Cy = cy },
                                new DW.DocProperties() { Id = (UInt32Value)1U, Name = imageName },
                                new A.Graphic(
                                    new A.GraphicData(
                                        new A.Pictures.Picture(
                                                new A.Pictures.NonVisualPictureProperties(
                                                    new A.Pictures.NonVisualDrawingProperties() { Id = pictureId, Name = imageName },
                                                    new A.Pictures.NonVisualPictureDrawingProperties()),
                                                new A.Pictures.BlipFill(
                                                    new A.Blip(new A.BlipExtensionList(new A.BlipExtension() { Uri = "{28A0092B-C50C-407E-A947-70E740481C1C}" })) { Embed = relationshipId, CompressionState = A.BlipCompressionValues.Print },
                                                    new A.Stretch(new A.FillRectangle())),
                                                new A.Pictures.ShapeProperties(
                                                    new A.Transform2D(new A.Offset() { X = 0L, Y = 0L },
                                                                      new A.Extents() { Cx = cx, Cy = cy }),
                                                    new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })
                                            )
                                    )
                                    { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" })
                                )
                            {
                                // The four wrap distances read from the source inline or anchor
                                // are copied onto the new inline.
                                DistanceFromTop = distT,
                                DistanceFromBottom = distB,
                                DistanceFromLeft = distL,
                                DistanceFromRight = distR
                            }
                        );
                    // The returned Drawing is detached; the caller must insert it, typically into
                    // a run, to place it in a document.
                    return drawing;
                }
                catch
                {
                    // Any exception while building the tree is swallowed, so the caller cannot
                    // tell this case from a missing inline or anchor.
                    return null;
                }
            }
            // Reached when the element has neither a wp:inline nor a wp:anchor child.
            return null;
        }
    }
}
