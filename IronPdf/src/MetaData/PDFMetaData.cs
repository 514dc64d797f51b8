/*
 * Exposes a PDF document's information entries as properties that read and write straight through
 * an injected PDF client, keyed by a document id fixed at construction. PdfMetaData maps the
 * standard entries to fixed key names, and turns the CreationDate and ModDate strings into
 * DateTime values and back through one shared date formatter. It also hands out a
 * PdfCustomMetadataProperties object bound to the same id for arbitrary keys. Nothing is cached:
 * every get, set or removal is one call on PdfClient, so a read reflects the document at the
 * moment of the call. PdfClient is filled by property injection, so it must be set before any
 * accessor runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IronPdf.MetaData
{
    /// <summary>
    /// Represents custom PDF metadata properties and their accessors.
    /// </summary>
    public class PdfCustomMetadataProperties
    {
        /// <summary>
        /// The only link to a document; every client call passes it, and it is never null because
        /// the constructor rejects null and the field is readonly.
        /// </summary>
        private readonly IronSoftware.IDocumentId _DocumentId;

        /// <summary>
        /// Set by Ninject property injection rather than by the constructor; every member below
        /// dereferences it, so calling one before injection throws NullReferenceException.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        [Ninject.Inject]
        public IronSoftware.Pdfium.IPdfClient PdfClient { get; set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        public PdfCustomMetadataProperties(IronSoftware.IDocumentId DocumentId)
        {
            if (DocumentId == null)
            {
                throw new ArgumentNullException("DocumentId", "Invalid PDF document ID for metadata properties");
            }

            _DocumentId = DocumentId;
        }

        /// <summary>
        /// Gets or sets a string value with a key to customise the metadata of the PDF.
        /// Overwrites pre-existing values.
        /// </summary>
        public string this[string key]
        {
            get
            {
                return PdfClient.GetMetadata(_DocumentId, key);
            }
            set
            {
                PdfClient.SetMetadata(_DocumentId, key, value);
            }
        }
                
        /// <summary>
        ///     Adds a new key-value pair to customise the PDF metadata.
        ///     Overwrites pre-existing values.
        /// </summary>
        public void Add(string name, string value)
        {
            // Same client call as the indexer setter, so Add("k", "v") and this["k"] = "v" have
            // the same effect.
            PdfClient.SetMetadata(_DocumentId, name, value);
        }

        /// <summary>
        ///   Removes the metadata key and removes it from the PDF document.
        /// </summary>
        public bool Remove(string name)
        {
            PdfClient.RemoveMetadataKey(_DocumentId, name);
            // Always returns true once RemoveMetadataKey returns, so the result does not tell
            // whether the key was present.
            return true;
        }
    }

    /// <summary>
    /// Represents the metadata properties of a PDF.
    /// </summary>
    public class PdfMetaData
    {
        private readonly IronSoftware.IDocumentId _DocumentId;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        [Ninject.Inject]
        public IronSoftware.Pdfium.IPdfClient PdfClient { get; set; }

        /// <summary>
        /// One formatter instance serves both directions: DateTime to PDF date string in the
        /// setters, and string back to DateTime in GetMetaDataDateTime.
        /// </summary>
        private readonly IronSoftware.Pdfium.PdfDateFormatter dateFormatter = new IronSoftware.Pdfium.PdfDateFormatter();

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        public PdfMetaData(IronSoftware.IDocumentId id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id", "Invalid PDF document ID for PDF MetaData");
            }
            _DocumentId = id;
            // Built with the same id, so custom keys and the standard properties address the same
            // document's metadata.
            CustomProperties = new PdfCustomMetadataProperties(id);
        }

        /// <seealso cref="https://en.wikipedia.org/wiki/PDF#Document_metadata"/>
        public string Author
        {
            // Each standard text entry is one client call on a fixed key name; Creator, Keywords,
            // Producer, Subject and Title below follow the same pattern.
            get { return PdfClient.GetMetadata(_DocumentId, "Author"); }
            set { PdfClient.SetMetadata(_DocumentId, "Author", value); }
        }

        public DateTime CreationDate
        {
            get
            {
                return GetMetaDataDateTime("CreationDate");
            }
            set
            {
                // The DateTime is turned into a PDF date string first, since the client stores
                // metadata values as strings.
                string creationDateMetaDataFormatted = dateFormatter.Convert(value);
                PdfClient.SetMetadata(_DocumentId, "CreationDate", creationDateMetaDataFormatted);
            }
        }
        public DateTime ModifiedDate
        {
            // ModDate eg D:20140731222301+05'00'
            get
            {
                // The property name differs from the stored key: ModifiedDate reads and writes the
                // "ModDate" entry.
                return GetMetaDataDateTime("ModDate");
            }
            set
            {
                string modifiedDateMetaDataFormatted = dateFormatter.Convert(value);
                PdfClient.SetMetadata(_DocumentId, "ModDate", modifiedDateMetaDataFormatted);
            }
        }

        public string Creator
        {
            get { return PdfClient.GetMetadata(_DocumentId, "Creator"); }
            set { PdfClient.SetMetadata(_DocumentId, "Creator", value); }
        }

        /// <summary>
        /// Represents additional custom metadata properties and values. 
        /// </summary>
        /// <example>
        /// <code>
        /// Pdf.MetaData.CustomProperties.Add("Name 1","Value 1");
        /// Pdf.MetaData.CustomProperties.Add("Name 2","Value 2");
        /// String s = Pdf.MetaData.CustomProperties["Name 2"];
        /// </code>
        /// <seealso cref="https://en.wikipedia.org/wiki/PDF#Document_metadata"/>
        /// </example>
        public PdfCustomMetadataProperties CustomProperties { get; }

        public string Keywords
        {
            get { return PdfClient.GetMetadata(_DocumentId, "Keywords"); }
            set { PdfClient.SetMetadata(_DocumentId, "Keywords", value); }
        }

        public string Producer
        {
            get { return PdfClient.GetMetadata(_DocumentId, "Producer"); }
            set { PdfClient.SetMetadata(_DocumentId, "Producer", value); }
        }

        public string Subject
        {
            get { return PdfClient.GetMetadata(_DocumentId, "Subject"); }
            set { PdfClient.SetMetadata(_DocumentId, "Subject", value); }
        }

        public string Title
        {
            get { return PdfClient.GetMetadata(_DocumentId, "Title"); }
            set { PdfClient.SetMetadata(_DocumentId, "Title", value); }
        }

        /// <summary>
        ///     Gets a metadata value not from the built in known properties, but by retrieving the meta data with the key name.
        /// </summary>
        /// <param name="name">The name of the metadata field.</param>
        /// <returns>
        ///     A <see cref="DateTime" />: The value recorded, or by default <see cref="DateTime.MinValue" />
        ///     if the metadata was not recorded or could not be converted.
        /// </returns>
        private DateTime GetMetaDataDateTime(string name)
        {
            string dateString = PdfClient.GetMetadata(_DocumentId, name);

            try
            {
                // Any exception from parsing is caught below and logged, so a bad date never
                // propagates to the property getter.
                DateTime returnval = dateFormatter.Convert(dateString);
                // The parsed value is converted to local time before it is returned.
                return returnval.ToLocalTime();
            }
            catch (Exception e)
            {

                IronSoftware.Logger.Log($"Cannot parse {name}: {dateString} from document id: {_DocumentId} to DateTime", e, ConsoleColor.DarkRed);
                // MinValue serves as the "no usable date" marker, so callers detect failure by
                // comparing against it rather than by catching an exception.
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns all metadata keys.
        /// </summary>
        public List<string> Keys()
        {
            // Standard names such as Author and custom keys go through the same GetMetadata and
            // SetMetadata calls with this id, so they share one key space.
            return PdfClient.GetMetadataKeys(_DocumentId);
        }

        /// <summary>
        ///   Removes the metadata key and removes it from the PDF document.
        /// </summary>
        public void RemoveMetaDataKey(string key)
        {
            // Same client call as PdfCustomMetadataProperties.Remove, so either one can remove a
            // standard or a custom key.
            PdfClient.RemoveMetadataKey(_DocumentId, key);
        }

        /// <summary>
        /// Returns the metadata dictionary.
        /// </summary>
        public Dictionary<string, string> GetMetaDataDictionary()
        {
            return PdfClient.GetMetadataDict(_DocumentId);
        }

        /// <summary>
        /// Sets the metadata dictionary.
        /// </summary>
        /// <param name="newDictionary">The new metadata dictionary.</param>
        public void SetMetaDataDictionary(Dictionary<string, string> newDictionary)
        {
            // The whole dictionary goes to the client in one call rather than one SetMetadata per
            // key.
            PdfClient.SetMetadataDict(_DocumentId, newDictionary);
        }
    }
}
