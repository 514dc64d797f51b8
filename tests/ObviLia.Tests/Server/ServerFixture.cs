using System.Net;
using System.Net.Sockets;
using Dalranor;
using Google.Protobuf;
using Grpc.Core;
using IronPdf.Engines.Pdfium;
using Xunit;

namespace ObviLia.Tests.Server
{
    /// <summary>
    /// The server's handler over an in-memory store, served on a free loopback port, and a client
    /// of it. Tests that call the server join the collection "Server".
    /// </summary>
    public class ServerFixture : IDisposable
    {
        private readonly Grpc.Core.Server _server;
        private readonly Channel _channel;

        public ServerFixture()
        {
            _server = new Grpc.Core.Server
            {
                Services = { IronPdfService.BindService(new IronPdfServiceHandler(new MemoryObjectStore(new LocalPdfClient()))) },
                Ports = { new ServerPort("127.0.0.1", 0, ServerCredentials.Insecure) }
            };
            _server.Start();
            _channel = new Channel("127.0.0.1", _server.Ports.Single().BoundPort, ChannelCredentials.Insecure);
            Client = new IronPdfService.IronPdfServiceClient(_channel);
        }

        public IronPdfService.IronPdfServiceClient Client { get; }

        /// <summary>
        /// A new document of one empty page (size in points).
        /// </summary>
        public PdfDocumentP NewDocument(double width = 612, double height = 792)
        {
            using var call = Client.Pdfium_OpenNewDocument();
            call.RequestStream.WriteAsync(new PdfiumOpenNewDocumentRequestP { Width = width, Height = height }).Wait();
            call.RequestStream.CompleteAsync().Wait();
            return Result(call.ResponseAsync.Result);
        }

        /// <summary>
        /// A document opened from PDF bytes, sent in chunks of chunkSize bytes.
        /// </summary>
        public PdfDocumentP FromBytes(byte[] pdf, int chunkSize = 65536)
        {
            using var call = Client.Pdfium_FromBytes();
            call.RequestStream.WriteAsync(new PdfiumPdfDocumentConstructorStreamP { Info = new PdfiumPdfDocumentConstructorStreamP.Types.InfoP() }).Wait();
            foreach (var chunk in pdf.Chunk(chunkSize))
            {
                call.RequestStream.WriteAsync(new PdfiumPdfDocumentConstructorStreamP { PdfBytesChunk = ByteString.CopyFrom(chunk) }).Wait();
            }
            call.RequestStream.CompleteAsync().Wait();
            return Result(call.ResponseAsync.Result);
        }

        /// <summary>
        /// The document saved by the server.
        /// </summary>
        public byte[] GetBytes(PdfDocumentP document, bool incremental = false)
        {
            using var call = Client.Pdfium_GetBinaryData();
            call.RequestStream.WriteAsync(new PdfiumGetBinaryDataRequestStreamP { Info = new PdfiumGetBinaryDataRequestStreamP.Types.InfoP { Document = document, IsIncremental = incremental } }).Wait();
            call.RequestStream.CompleteAsync().Wait();
            return ReadAll(call.ResponseStream);
        }

        /// <summary>
        /// The bytes of a server stream; fails on an exception message.
        /// </summary>
        public static byte[] ReadAll(IAsyncStreamReader<BytesResultStreamP> stream)
        {
            var bytes = new List<byte>();
            while (stream.MoveNext().Result)
            {
                Assert.Null(stream.Current.Exception);
                bytes.AddRange(stream.Current.ResultChunk);
            }
            return bytes.ToArray();
        }

        public static PdfDocumentP Result(PdfDocumentResultP result)
        {
            Assert.Null(result.Exception);
            return result.Result;
        }

        /// <summary>
        /// The URL of a loopback port free when asked.
        /// </summary>
        public static string FreeLoopbackUrl()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return $"http://127.0.0.1:{port}/";
        }

        public void Dispose()
        {
            _channel.ShutdownAsync().Wait();
            _server.ShutdownAsync().Wait();
        }
    }

    /// <summary>
    /// Runs after the other tests, one test at a time: the server shares the process's license and
    /// settings with them.
    /// </summary>
    [CollectionDefinition("Server", DisableParallelization = true)]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
