/*
 * Keeps PDF documents in a concurrent dictionary keyed by new GUID strings, and each entry records
 * when it was last touched. AddDocument, DisposeDocument and FetchDocument each call CleanUp.
 * CleanUp runs at most once per Tick, evicting entries untouched for longer than
 * RemoveStaleObjects after closing all their client references. DisposeDocument closes only one
 * reference through the pdf client, and it disposes and removes the entry only when none remain.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using IronPdf;
using IronPdf.Exceptions;
using IronSoftware;
using IronSoftware.Pdfium;
using Logger = IronSoftware.Logger;
#nullable enable
namespace ObviLia;

/// <summary>
///     Simple object store to keep track of .NET objects referenced over rpc.
///     Essentially this could be replaced by a database or other service
///     if we wanted to support a scale out scenario.
/// </summary>
public class MemoryObjectStore : IObjectStore
{

    /// <summary>
    /// Entries left untouched for longer than this are evicted on the next pass. The default is 30
    /// minutes.
    /// </summary>
    public TimeSpan RemoveStaleObjects { get; set; } = TimeSpan.FromMinutes(30);
    /// <summary>
    /// This is the minimum gap between cleanup passes. With 2 minutes, a call made 90 seconds after
    /// the last pass does no scan.
    /// </summary>
    public TimeSpan Tick { get; set; } = TimeSpan.FromMinutes(2);

    readonly IPdfClient pdfClient;
    [Ninject.Inject]
    public MemoryObjectStore(IPdfClient client)
    {
        pdfClient = client;
    }
    public class StoredDocument
    {
        public DateTime LastTouched {get;set;} = DateTime.UtcNow;
        private IronPdf.PdfDocument? _document;
        public IronPdf.PdfDocument? Document
        {
            get
            {
                // Any read of Document counts as a touch, including reads made by this store's own
                // checks.
                LastTouched = DateTime.UtcNow;
                return _document;
            }
            set
            {
                _document = value;
            }
        }
    }



    /// <summary>
    /// Values are nullable because an entry is set to null just before it is removed.
    /// </summary>
    readonly ConcurrentDictionary<string, StoredDocument?> Store = new ConcurrentDictionary<string, StoredDocument?>();

    /// <summary>
    /// This changes only when a cleanup pass actually runs.
    /// </summary>
    DateTime _lastCleanup = DateTime.UtcNow;
    /// <summary>
    ///     Adds an object to the store
    /// </summary>
    /// <param name="document">Object to be added</param>
    /// <returns>unique key/id to find the object</returns>
    public IDocumentId AddDocument(PdfDocument document)
    {
        if (document == null)
        {
            throw new Exception("Can not save null into Dalranor.Server.RemoteObjectStore");
        }

        // A fresh key is used every time, so adding the same document twice creates two separate
        // entries.
        var id = Guid.NewGuid().ToString();

        Store[id] = new StoredDocument
        {
            Document = document,
            LastTouched = DateTime.UtcNow
        };
        CleanUp();
        return new IronSoftware.DocumentId(id);
    }

    public IDocumentId CopyDocument(IDocumentId remoteDocument)
    {
        // No new entry is made: the same id comes back with its timestamp refreshed.
        if (!Store.ContainsKey(remoteDocument.RemoteId))
        {
            throw new Exception($"Cannot copy object. Object {remoteDocument.ToString()} not found");
        }
        Store[remoteDocument.RemoteId].LastTouched = DateTime.UtcNow;
        return remoteDocument;
    }


    public int DisposeDocument(IDocumentId remoteDocument)
    {
        IronSoftware.Logger.Log($"In-memory object store disposing document {remoteDocument.RemoteId}", ConsoleColor.DarkYellow);
        // An unknown id, or an entry without a document, returns 0 and closes nothing.
        if (Store.ContainsKey(remoteDocument.RemoteId) && Store[remoteDocument.RemoteId]?.Document != null)
        {
            // The client returns how many references remain. If IncrementReference raised the
            // count to 2, the first dispose returns 1 and keeps the entry, and the second returns
            // 0 and removes it.
            var remainingReferences = pdfClient.CloseDocument(Store[remoteDocument.RemoteId].Document);
            if (remainingReferences <= 0)
            {
                Store[remoteDocument.RemoteId].Document.Dispose();
                Store[remoteDocument.RemoteId].Document = null;
                Store[remoteDocument.RemoteId] = null;
                Store.Remove(remoteDocument.RemoteId, out _);
            }
            CleanUp();
            return remainingReferences;
        }

        return 0;
    }

    public IDocumentId FetchDocument(IDocumentId remoteDocument)
    {
        IronSoftware.Logger.Log($"In-memory object store fetching document {remoteDocument.RemoteId}", ConsoleColor.DarkYellow);

        if (!Store.ContainsKey(remoteDocument.RemoteId))
        {
            throw new Exception($"Cannot find object {remoteDocument.ToString()} in Dalranor.Server.RemoteObjectStore");
        }
        Store[remoteDocument.RemoteId].LastTouched = DateTime.UtcNow;
        CleanUp();
        return Store[remoteDocument.RemoteId].Document;
    }

    public int IncrementReference(IDocumentId id)
    {
        if (!Store.ContainsKey(id.RemoteId))
        {
            // An unknown id returns 0, unlike Fetch and Copy, which throw.
            return 0;
        }

        if (Store[id.RemoteId]?.Document != null)
        {
            Store[id.RemoteId].Document.IncrementReference();
            // Returns the count after it has been incremented.
            return Store[id.RemoteId].Document.ReferenceCount;
        }

        return 0;
    }

    public bool IsStoreEmpty()
    {
        return this.Store.IsEmpty;
    }

    public void CleanUp()
    {
        // The current field values are passed in, and the called method still updates this
        // instance's _lastCleanup.
        CleanUpStatic(Store,_lastCleanup, Tick, RemoveStaleObjects);
    }

    public void CleanUpStatic(ConcurrentDictionary<string,StoredDocument?>store, DateTime lastCleanup, TimeSpan tick, TimeSpan removeStaleObjects)
    {
        // With a last pass at 10:00 and Tick at 2 minutes, calls up to 10:02 return here without
        // scanning.
        if (lastCleanup + tick >= DateTime.UtcNow)
        {
            return;
        }

        // The timestamp is set before the scan, so the next pass is scheduled from when this one
        // starts.
        _lastCleanup = DateTime.UtcNow;

        // A ConcurrentDictionary allows entries to be removed while it is being enumerated.
        foreach (var item in store)
        {
            // An entry stale for longer than removeStaleObjects has its document closed and
            // disposed, then is removed.
            if (item.Value.LastTouched + removeStaleObjects < DateTime.UtcNow)
            {
                // cleanup
                var staleDocument = item.Value.Document;
                // An entry without a document is simply removed.
                if (staleDocument != null)
                {
                    // Every reference is closed, as no holder can reach the entry once removed.
                    while (pdfClient.CloseDocument(staleDocument) > 0)
                    {
                    }
                    staleDocument.Dispose();
                    item.Value.Document = null;
                }
                store[item.Key] = null;
                store.Remove(item.Key, out _);
            }

        }
    }
}
