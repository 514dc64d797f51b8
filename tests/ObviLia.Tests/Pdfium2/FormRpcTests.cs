/*
 * Tests the form calls by building fields in memory, adding them to new documents with
 * Pdfium_Form_AddFormField, and reading them back with Pdfium_Form_GetForm or
 * Pdfium_Form_GetFormFields. The object number that AddFormField returns is the handle the
 * per-field calls take as AnnotationIndex, and GetForm reports it under that name. Field always
 * gives a field one widget at x 72, y 500, sized 120 by 20, so the checks compare against those
 * numbers. Some tests save and reopen the document to show that a change reaches the file, not
 * only the server's open copy.
 */
using System.Text;
using Dalranor;
using ObviLia.Tests.Server;
using Xunit;
using static ObviLia.Tests.Pdfium2.Rpc;

namespace ObviLia.Tests.Pdfium2
{
    /// <summary>
    /// The form rpcs on documents made through the server, fields added with Pdfium_Form_AddFormField.
    /// </summary>
    [Collection("Server")]
    public class FormRpcTests
    {
        /// <summary>
        /// PDF field flag bits: bit 1 is ReadOnly, and bit 18 (1 &lt;&lt; 17) is Combo, which makes
        /// a choice field a combo box.
        /// </summary>
        private const int ReadOnly = 1, Combo = 1 << 17;
        private readonly ServerFixture _server;
        private readonly IronPdfService.IronPdfServiceClient _client;

        public FormRpcTests(ServerFixture server)
        {
            _server = server;
            _client = server.Client;
        }

        /// <summary>
        /// Every widget is on page 0 and sized 120 by 20; only x varies, and y defaults to 500.
        /// </summary>
        private static PdfiumIFormFieldAnnotationP Widget(double x, double y = 500) =>
            new() { AnnotationObject = new PdfiumIFormFieldAnnotationObjectP { PageIndex = 0, X = x, Y = y, Width = 120, Height = 20 } };

        /// <summary>
        /// The defaults make an empty text field ('Tx') with no flags; choices matter only for 'Ch'
        /// fields.
        /// </summary>
        private static PdfiumIFormFieldObjectP Field(string name, string value = "", string type = "Tx", int flags = 0, params string[] choices)
        {
            var field = new PdfiumIFormFieldObjectP { Name = name, FormType = type, Value = value, FormFlags = new PdfiumPdfFormFieldFlagsP { EnumValue = flags } };
            field.Choices.Add(choices);
            // Each field gets one widget at x 72, so tests that add a second widget can tell the
            // two apart by x.
            field.Annotations.Add(Widget(72));
            return field;
        }

        /// <summary>The field's object number.</summary>
        private int AddField(PdfDocumentP document, PdfiumIFormFieldObjectP field)
        {
            // Any error in the reply fails the test here; the Result is the new field's object
            // number.
            var result = _client.Pdfium_Form_AddFormField(new PdfiumAddFormFieldRequestP { Document = document, FormObject = field });
            Assert.Null(result.Exception);
            return result.Result;
        }

        /// <summary>A new one-page document with the field; its object number.</summary>
        private (PdfDocumentP, int) WithField(PdfiumIFormFieldObjectP field)
        {
            var document = _server.NewDocument();
            return (document, AddField(document, field));
        }

        private PdfiumIFormFieldObjectP ReadField(PdfDocumentP document, string name)
        {
            var result = _client.Pdfium_Form_GetFormFields(new PdfiumGetFormFieldsRequestP { Document = document });
            Assert.Null(result.Exception);
            // Picks the field by name and fails if the name is missing or appears twice.
            return result.Result.Fields.Select(f => f.FormObject).Single(f => f.Name == name);
        }

        [Fact]
        public void AddFormFieldKeepsTheFieldInTheSavedDocument()
        {
            var document = _server.NewDocument();

            // Two adds in one document must give two different object numbers.
            var first = AddField(document, Field("first", "one"));
            var second = AddField(document, Field("second"));

            Assert.NotEqual(first, second);
            // The value is read from a document reopened from the saved bytes, so it must have
            // been written to the file.
            Assert.Equal("one", ReadField(_server.FromBytes(_server.GetBytes(document)), "first").Value);
        }

        [Fact]
        public void GetFormGivesEachFieldWithItsObjectNumberPlaceAndType()
        {
            // A combo box with the choices S, M and L and the value M.
            var (document, num) = WithField(Field("size", "M", "Ch", Combo, "S", "M", "L"));

            var form = _client.Pdfium_Form_GetForm(new PdfiumGetFormRequestP { Document = document }).Result;

            var field = Assert.Single(form.FormFields);
            // AnnotationIndex equals the object number AddFormField returned; the place and width
            // come from Widget(72).
            Assert.Equal((num, "size", "M", 72d, 500d, 120d), (field.AnnotationIndex, field.Name, field.Value, field.X, field.Y, field.Width));
            Assert.Equal(new[] { "S", "M", "L" }, field.ComboBoxField.Options);
            // M is the second of S, M and L, so its index is 1.
            Assert.Equal(1, field.ComboBoxField.SelectedIndex);
        }

        [Fact]
        public void GetFormReadsAnAddedCheckedCheckBoxAsChecked()
        {
            // A 'Btn' field with no flags is a check box, and the value "Yes" is expected to read
            // as checked.
            var (document, _) = WithField(Field("agree", "Yes", "Btn"));

            Assert.True(_client.Pdfium_Form_GetForm(new PdfiumGetFormRequestP { Document = document }).Result.FormFields.Single().CheckBoxField.BooleanValue);
        }

        [Fact]
        public void GetFormReadsAPushButtonWithAScriptAsAnImageField()
        {
            // 1 << 16 is the PDF Pushbutton flag, bit 17.
            var button = Field("photo", "", "Btn", 1 << 16);
            // The icon-import script on the widget is what makes GetForm report the button as an
            // image field.
            button.Annotations[0].Javascript = "event.target.buttonImportIcon();";
            var (document, _) = WithField(button);

            var field = _client.Pdfium_Form_GetForm(new PdfiumGetFormRequestP { Document = document }).Result.FormFields.Single();

            Assert.NotNull(field.ImageField);
        }

        [Fact]
        public void GetFormFieldsGivesTheFieldsWithTheirWidgets()
        {
            // ReadOnly is set through the flags and expected back as the ReadOnly property.
            var (document, num) = WithField(Field("name", "Jane", flags: ReadOnly));

            var field = _client.Pdfium_Form_GetFormFields(new PdfiumGetFormFieldsRequestP { Document = document }).Result.Fields.Single();

            // The cast compares the unsigned ObjNum with the int that AddFormField returned.
            Assert.Equal((uint)num, field.DocumentObject.ObjNum);
            Assert.Equal(("name", "Tx", "Jane", true), (field.FormObject.Name, field.FormObject.FormType, field.FormObject.Value, field.FormObject.ReadOnly));
            Assert.Equal((72d, 500d, 20d), (field.AnnotationObject.X, field.AnnotationObject.Y, field.AnnotationObject.Height));
        }

        [Fact]
        public void UpdateFormFieldWritesTheChangedEntries()
        {
            var (document, _) = WithField(Field("name"));
            // The field is read back first, so the update carries its existing entries along with
            // the two changed ones.
            var field = ReadField(document, "name");
            field.MaxLength = 8;
            field.RichText = "<b>Updated</b>";

            Ok(_client.Pdfium_Form_UpdateFormField(new PdfiumUpdateFormFieldRequestP { Document = document, FormObject = field }));

            // Each ReadField is a new call to the server, so both values come from reads made
            // after the update.
            Assert.Equal((8, "<b>Updated</b>"), (ReadField(document, "name").MaxLength, ReadField(document, "name").RichText));
        }

        [Fact]
        public void RemoveFormFieldTakesTheFieldOut()
        {
            var (document, _) = WithField(Field("gone"));
            // A second field that must survive the removal.
            AddField(document, Field("kept"));

            // The field to remove is passed as read from the server, not as built locally.
            Ok(_client.Pdfium_Form_RemoveFormField(new PdfiumRemoveFormFieldRequestP { Document = document, FormObject = ReadField(document, "gone") }));

            Assert.Equal("kept", _client.Pdfium_Form_GetForm(new PdfiumGetFormRequestP { Document = document }).Result.FormFields.Single().Name);
        }

        [Fact]
        public void AddFormFieldAnnotationGivesTheFieldAnotherWidget()
        {
            var (document, _) = WithField(Field("name"));

            // The new widget goes at x 300, so it differs from the first at 72.
            var widget = _client.Pdfium_Form_AddFormFieldAnnotation(new PdfiumAddFormFieldAnnotationRequestP { Document = document, FormObject = ReadField(document, "name"), Annot = Widget(300) });

            var widgets = ReadField(document, "name").Annotations;
            Assert.Equal(2, widgets.Count);
            // Widgets are listed in the order they were added, so the new one is at index 1 and
            // its object number is the reply's Result.
            Assert.Equal((uint)widget.Result, widgets[1].DocumentObject.ObjNum);
            Assert.Equal(300, widgets[1].AnnotationObject.X);
        }

        [Fact]
        public void UpdateFormFieldAnnotationMovesTheWidget()
        {
            var (document, _) = WithField(Field("name"));
            var field = ReadField(document, "name");
            // The widget is edited on the copy read back and sent again together with its field.
            var widget = field.Annotations[0];
            widget.AnnotationObject.X = 200;
            widget.AnnotationObject.Y = 300;

            Ok(_client.Pdfium_Form_UpdateFormFieldAnnotation(new PdfiumUpdateFormFieldAnnotationRequestP { Document = document, FormObject = field, Annot = widget }));

            var moved = ReadField(document, "name").Annotations[0].AnnotationObject;
            // Only the place changes; the width stays 120 from Widget.
            Assert.Equal((200d, 300d, 120d), (moved.X, moved.Y, moved.Width));
        }

        [Fact]
        public void RemoveFormFieldAnnotationTakesOneWidgetOff()
        {
            var (document, _) = WithField(Field("name"));
            // Gives the field a second widget at x 300 before reading the field back.
            _client.Pdfium_Form_AddFormFieldAnnotation(new PdfiumAddFormFieldAnnotationRequestP { Document = document, FormObject = ReadField(document, "name"), Annot = Widget(300) });
            var field = ReadField(document, "name");

            // Removes the second widget, so the one left must be the original at x 72.
            Ok(_client.Pdfium_Form_RemoveFormFieldAnnotation(new PdfiumRemoveFormFieldAnnotationRequestP { Document = document, FormObject = field, Annot = field.Annotations[1] }));

            Assert.Equal(72, ReadField(document, "name").Annotations.Single().AnnotationObject.X);
        }

        [Fact]
        public void GetFieldValueReadsTheFieldOfTheObjectNumber()
        {
            var (document, _) = WithField(Field("a", "first"));
            // Reading by the second field's number keeps the check from passing by hitting the
            // first field.
            var num = AddField(document, Field("b", "second"));

            var value = _client.Pdfium_Form_GetFieldValue(new PdfiumGetFormFieldValueRequestP { Document = document, AnnotationIndex = num });

            Assert.Equal("second", value.Result);
        }

        [Fact]
        public void SetFieldValueFillsTheFieldOfTheObjectNumber()
        {
            var (document, num) = WithField(Field("name"));

            Ok(_client.Pdfium_Form_SetFieldValue(new PdfiumSetFormFieldValueRequestP { Document = document, AnnotationIndex = num, FormFieldValue = "Jane Roe" }));

            // Checked after a save and reopen, so the value is in the file.
            Assert.Equal("Jane Roe", ReadField(_server.FromBytes(_server.GetBytes(document)), "name").Value);
        }

        [Fact]
        public void SetFormFieldValueFillsTheGivenField()
        {
            var (document, _) = WithField(Field("name"));

            Ok(_client.Pdfium_Form_SetFormFieldValue(new PdfiumSetFormFieldValue2RequestP { Document = document, FormObject = ReadField(document, "name"), Value = "John" }));

            Assert.Equal("John", ReadField(document, "name").Value);
        }

        [Fact]
        public void GetFieldIsReadOnlyReadsTheFlag()
        {
            // One locked and one open field in the same document show that the flag is read per
            // object number.
            var (document, locked) = WithField(Field("locked", flags: ReadOnly));
            var open = AddField(document, Field("open"));

            Assert.True(_client.Pdfium_Form_GetFieldIsReadOnly(new PdfiumGetFormFieldIsReadOnlyRequestP { Document = document, AnnotationIndex = locked }).Result);
            Assert.False(_client.Pdfium_Form_GetFieldIsReadOnly(new PdfiumGetFormFieldIsReadOnlyRequestP { Document = document, AnnotationIndex = open }).Result);
        }

        [Fact]
        public void SetFormFieldIsReadOnlyLocksTheField()
        {
            var (document, num) = WithField(Field("name"));

            Ok(_client.Pdfium_Form_SetFormFieldIsReadOnly(new PdfiumSetFormFieldIsReadOnlyRequestP { Document = document, AnnotationIndex = num, IsReadOnly = true }));

            Assert.True(ReadField(document, "name").ReadOnly);
        }

        [Fact]
        public void GetComboboxOptionsListsTheChoices()
        {
            var (document, num) = WithField(Field("size", "", "Ch", Combo, "S", "M", "L"));

            var options = _client.Pdfium_Form_GetComboboxOptions(new PdfiumGetComboboxOptionsRequestP { Document = document, AnnotationIndex = num });

            // The options come back in the order they were given.
            Assert.Equal(new[] { "S", "M", "L" }, options.Result.Value);
        }

        [Fact]
        public void GetComboboxSelectedIndexIsThePlaceOfTheValue()
        {
            // L is the third of S, M and L, so the index is 2.
            var (document, num) = WithField(Field("size", "L", "Ch", Combo, "S", "M", "L"));

            Assert.Equal(2, _client.Pdfium_Form_GetComboboxSelectedIndex(new PdfiumGetComboboxSelectedIndexRequestP { Document = document, AnnotationIndex = num }).Result);
        }

        [Fact]
        public void RenameFieldRenamesTheFieldInTheDocument()
        {
            var (document, _) = WithField(Field("old"));

            // The reply carries the new name.
            var result = _client.Pdfium_Form_RenameField(new PdfiumRenameFieldRequestP { Document = document, CurrentFieldName = "old", NewFieldName = "new" });

            Assert.Equal("new", result.Result);
            Assert.Equal("new", _client.Pdfium_Form_GetForm(new PdfiumGetFormRequestP { Document = document }).Result.FormFields.Single().Name);
        }

        [Fact]
        public void FlattenFormDrawsTheValuesIntoThePage()
        {
            var (document, _) = WithField(Field("name", "Jane Roe"));

            // Flattening removes every field and leaves its value drawn as page text.
            Ok(_client.Pdfium_Form_FlattenForm(new PdfiumFlattenFormRequestP { Document = document }));

            Assert.Empty(_client.Pdfium_Form_GetForm(new PdfiumGetFormRequestP { Document = document }).Result.FormFields);
            Assert.Contains("Jane Roe", _server.PageText(document));
        }

        [Fact]
        public void FlattenFormDrawsAValueThatHasNoAppearance()
        {
            // A hand-written PDF with no xref table whose widget has a /V value but no /AP
            // appearance stream, and only the form-wide /DA. The flatten therefore has to draw the
            // value itself. /F 4 is the Print flag.
            var document = _server.FromBytes(Encoding.Latin1.GetBytes("%PDF-1.7\n"
                + "1 0 obj << /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [4 0 R] /DA (/Helv 12 Tf 0 g) >> >> endobj\n"
                + "2 0 obj << /Type /Pages /Kids [3 0 R] /Count 1 >> endobj\n"
                + "3 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 300 200] /Annots [4 0 R] >> endobj\n"
                + "4 0 obj << /Type /Annot /Subtype /Widget /FT /Tx /T (name) /V (Jane Roe) /Rect [20 100 200 120] /P 3 0 R /F 4 >> endobj\n"
                + "trailer << /Root 1 0 R >>\n%%EOF\n"));

            Ok(_client.Pdfium_Form_FlattenForm(new PdfiumFlattenFormRequestP { Document = document }));

            Assert.Contains("Jane Roe", _server.PageText(document));
        }

        [Fact]
        public void SetFieldFontWritesTheFontIntoTheDefaultAppearance()
        {
            var (document, _) = WithField(Field("name"));

            // Only a font name and size are sent, no font file.
            Ok(_client.Pdfium_Form_SetFieldFont(new PdfiumSetFormFieldFontRequestP { Document = document, FieldName = "name", FontType = new FontTypeP { Name = "Courier" }, FontSize = 14 }));

            // The default appearance string must begin with the font resource name and size,
            // followed by Tf.
            Assert.StartsWith("/Courier 14 Tf", ReadField(document, "name").DefaultAppearance);
        }

        [Fact]
        public void SetFieldFontDrawsTheFieldInTheFontPutIntoTheFormResources()
        {
            var (document, _) = WithField(Field("size", "M", "Ch", Combo, "S", "M", "L"));

            Ok(_client.Pdfium_Form_SetFieldFont(new PdfiumSetFormFieldFontRequestP { Document = document, FieldName = "size", FontType = new FontTypeP { Name = "Courier" }, FontSize = 20 }));

            // The saved bytes go through Inflated before the checks, which look into the combo
            // box's appearance content and the font dictionary.
            var saved = Inflated(_server.GetBytes(document));
            // The appearance must draw the selected value M in Courier at size 20.
            Assert.Contains("/Courier 20 Tf\n(M) Tj", saved);
            Assert.Contains("/BaseFont/Courier", saved);
        }

        [Fact]
        public void SetFieldFontOfAFieldNotInTheFormIsReportedInTheReply()
        {
            var (document, _) = WithField(Field("name"));

            // No size is given; the unknown field name comes back as an error in the reply, and
            // the message names the field.
            var result = _client.Pdfium_Form_SetFieldFont(new PdfiumSetFormFieldFontRequestP { Document = document, FieldName = "nope", FontType = new FontTypeP { Name = "Courier" } });

            Assert.Contains("nope", result.Exception.Message);
        }

        [Fact]
        public void PagenateDocumentPutsThePagesSideBySideOnNewPages()
        {
            var document = _server.NewDocument();
            _server.DrawText(document, "Left");
            var second = _server.NewDocument();
            _server.DrawText(second, "Right");
            // Inserts the second document's page after the first, giving a two-page document with
            // Left and then Right.
            Ok(_client.Pdfium_Page_InsertPdf(new PdfiumPdfDocumentInsertRequestP { MainDocument = document, InsertedDocument = second, InsertionIndex = 1 }));

            // Two columns and one row on one 842 by 595 page hold both pages side by side.
            var result = _client.Pdfium_Form_PagenateDocument(new PdfiumPagenateDocumentRequestP { Document = document, NewWidth = 842, NewHeight = 595, Cols = 2, Rows = 1, DrawBorders = true });

            Assert.Null(result.Exception);
            Assert.Equal(1, _client.Pdfium_Page_GetPageCount(new PdfiumGetPageCountRequestP { Document = result.Result }).Result);
            // The precision argument compares the width to one decimal place.
            Assert.Equal(842, _client.Pdfium_Page_GetPage(new PdfiumGetPageRequestP { Document = result.Result, Index = 0 }).Result.PrintWidth, 1);
            // Left must come before Right in the page text, which matches the column order.
            Assert.Matches("Left.*Right", _server.PageText(result.Result));
        }
    }
}
