/*
 * Holds a document's fonts as an observable list and adds new ones through the client, tagging
 * each with this collection's document id. Lookup by name first tries an exact match that ignores
 * case and surrounding whitespace, then falls back to a regex match.
 */
using IronSoftware.Pdfium;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;

namespace IronPdf.Fonts
{
    public class PdfFontCollection : ObservableCollection<PdfFont>
    {
        private readonly IPdfClient client;
        private readonly IronSoftware.IDocumentId id;

        /// <summary>
        /// Same result as Find, so a missing name yields null rather than an exception.
        /// </summary>
        public PdfFont this[string Name]
        {
            get
            {
                return this.Find(Name);
            }
        }

        [Browsable(false)]
        [System.ComponentModel.Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal PdfFontCollection(IPdfClient client, IronSoftware.IDocumentId id)
        {
            this.client = client;
            this.id = id;
        }

        public PdfFont Find(string Name)
        {
            // For example, " arial " matches a font named "Arial" at this step.
            var match = this.Items.FirstOrDefault(f => f.Name.Trim().ToLower() == Name.Trim().ToLower());
            if (match == null)
            {
                // Name is used as a regex pattern here. So "Arial" would match "Arial-Bold" if no
                // exact name was found, and characters with regex meaning change what matches.
                Regex regex = new Regex(Name);
                match = this.Items.FirstOrDefault(i => regex.Match(i.Name).Success);
            }
            return match;
        }

        public override int GetHashCode()
        {
            var hash = 5555555;

            // XORs each item's hash into a fixed seed, so the result does not depend on the order
            // of the items.
            var hashEachFields = this.Select(a => a.GetHashCode());
            foreach (var f in hashEachFields)
            {
                hash ^= f;
            }

            return hash;
        }

        /// <summary>
        /// Appends without calling the client, so the font must already exist in the document.
        /// </summary>
        internal void AddInternal(PdfFont item)
        {
            base.Add(item);
        }
        public PdfFont Add(string Name)
        {
            // The resolved standard name is passed to the client as-is, and this method does not
            // check for a null result.
            var standardFontName = Name.GetStandardFontName();
            var newFont = client.AddFont(id, standardFontName);
            newFont.DocumentId = id;
            AddInternal(newFont);
            return newFont;
        }

        public PdfFont Add(byte[] Data)
        {
            var newFont = client.AddFont(id, Data);
            // Keeps the source bytes so that a later Embed() with no argument has data to send.
            newFont.FontData = Data;
            newFont.DocumentId = id;
            AddInternal(newFont);
            return newFont;
        }

    }
}
