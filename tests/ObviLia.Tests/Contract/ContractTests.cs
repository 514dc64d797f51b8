/*
 * Checks the generated gRPC contract without a running server. It covers the file descriptor and
 * its imports, the single service's 130 rpcs against the generated server base and client classes,
 * and the method paths that BindService registers. It also round-trips a stamp request through the
 * protobuf wire format. CountingBinder stands in for a real server and records only each bound
 * method's full name.
 */
using System.Reflection;
using Dalranor;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Xunit;

namespace ObviLia.Tests.Contract
{
    public class ContractTests
    {
        [Fact]
        public void ServiceDescriptorLoadsWithItsImportsAndEveryRpcResolvesItsTypes()
        {
            var file = IronPdfServiceReflection.Descriptor;
            // 24 imported proto files, all declaring the package ironpdfengineproto.
            Assert.Equal(24, file.Dependencies.Count);
            Assert.All(file.Dependencies, d => Assert.Equal("ironpdfengineproto", d.Package));

            var service = Assert.Single(file.Services);
            // 130 rpcs; ServerDefinitionBindsEveryRpc expects the same number.
            Assert.Equal(130, service.Methods.Count);
            var serverMethods = typeof(IronPdfService.IronPdfServiceBase).GetMethods(BindingFlags.Public | BindingFlags.Instance);
            var clientMethods = typeof(IronPdfService.IronPdfServiceClient).GetMethods(BindingFlags.Public | BindingFlags.Instance);
            foreach (var method in service.Methods)
            {
                // A null ClrType would mean the message type did not resolve to a generated class.
                Assert.NotNull(method.InputType.ClrType);
                Assert.NotNull(method.OutputType.ClrType);
                // There must be exactly one public instance method per rpc name; an overload would
                // fail Assert.Single.
                var handler = Assert.Single(serverMethods, m => m.Name == method.Name);
                Assert.True(handler.IsVirtual);
                // MethodInfo.ToString lists the parameter and return types by full name, including
                // the generic arguments of Task or of the stream types. So both message types must
                // appear in the handler's signature.
                Assert.Contains(method.InputType.ClrType.FullName, handler.ToString());
                Assert.Contains(method.OutputType.ClrType.FullName, handler.ToString());
                // gRPC C# generates both a blocking and an Async method only for unary rpcs, while
                // a streaming rpc gets one method named after it. So unary rpcs are checked by
                // their Async name.
                var blocking = method.IsClientStreaming || method.IsServerStreaming ? method.Name : method.Name + "Async";
                Assert.Contains(clientMethods, m => m.Name == blocking);
            }
        }

        [Fact]
        public void ServerDefinitionBindsEveryRpc()
        {
            var binder = new CountingBinder();
            // A null implementation is enough, because the binder reads only each Method's
            // FullName.
            IronPdfService.BindService(binder, null);
            // Distinct counts each path once, and 130 matches the descriptor's rpc count.
            Assert.Equal(130, binder.Names.Distinct().Count());
            // gRPC paths take the form /package.Service/Method.
            Assert.All(binder.Names, n => Assert.StartsWith("/dalranor.IronPdfService/", n));
        }

        [Fact]
        public void MessagesRoundTripThroughTheWire()
        {
            var request = new ChromeApplyStampRequestStreamP
            {
                Info = new ChromeApplyStampRequestStreamP.Types.InfoP
                {
                    Document = new PdfDocumentP { DocumentId = "doc-1" },
                    Opacity = 40,
                    HtmlStamper = new ChromeHtmlStamperInfoP(),
                },
            };
            // A repeated field filled after construction must be serialized as well.
            request.Info.TargetPages.Add(new PdfiumPageP { PageIndex = 2 });

            var parsed = ChromeApplyStampRequestStreamP.Parser.ParseFrom(request.ToByteArray());

            // Generated messages compare by value, so this equality covers every field set above.
            Assert.Equal(request, parsed);
            // The oneof case shows that the choice of HtmlStamper survives the parse.
            Assert.Equal(ChromeApplyStampRequestStreamP.Types.InfoP.StamperTypeInfoOneofCase.HtmlStamper, parsed.Info.StamperTypeInfoCase);
            Assert.Equal(2, parsed.Info.TargetPages[0].PageIndex);
        }

        /// <summary>
        /// One AddMethod override per rpc kind (unary, client streaming, server streaming and
        /// duplex), each recording the method's path.
        /// </summary>
        private sealed class CountingBinder : Grpc.Core.ServiceBinderBase
        {
            public readonly List<string> Names = new List<string>();
            public override void AddMethod<TRequest, TResponse>(Grpc.Core.Method<TRequest, TResponse> method, Grpc.Core.UnaryServerMethod<TRequest, TResponse> handler) => Names.Add(method.FullName);
            public override void AddMethod<TRequest, TResponse>(Grpc.Core.Method<TRequest, TResponse> method, Grpc.Core.ClientStreamingServerMethod<TRequest, TResponse> handler) => Names.Add(method.FullName);
            public override void AddMethod<TRequest, TResponse>(Grpc.Core.Method<TRequest, TResponse> method, Grpc.Core.ServerStreamingServerMethod<TRequest, TResponse> handler) => Names.Add(method.FullName);
            public override void AddMethod<TRequest, TResponse>(Grpc.Core.Method<TRequest, TResponse> method, Grpc.Core.DuplexStreamingServerMethod<TRequest, TResponse> handler) => Names.Add(method.FullName);
        }
    }
}
