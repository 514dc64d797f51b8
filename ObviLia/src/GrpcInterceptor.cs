using System;
using System.Reflection;
using System.Threading.Tasks;
using Grpc.Core;
using Grpc.Core.Interceptors;
using IronPdf;
using IronPdf.Licensing;
using IronSoftware.Licenses.Analytics;

namespace ObviLia;

/// <summary>
/// Logs each call the server takes, by method name, and counts it for the usage analytics.
/// </summary>
public class GrpcInterceptor : Interceptor
{
    public override Task<TResponse> UnaryServerHandler<TRequest, TResponse>(TRequest request, ServerCallContext context, UnaryServerMethod<TRequest, TResponse> continuation)
    {
        LogCall(context, continuation.Method, request);
        return continuation(request, context);
    }

    public override Task<TResponse> ClientStreamingServerHandler<TRequest, TResponse>(IAsyncStreamReader<TRequest> requestStream, ServerCallContext context, ClientStreamingServerMethod<TRequest, TResponse> continuation)
    {
        LogCall(context, continuation.Method);
        return continuation(requestStream, context);
    }

    public override Task ServerStreamingServerHandler<TRequest, TResponse>(TRequest request, IServerStreamWriter<TResponse> responseStream, ServerCallContext context, ServerStreamingServerMethod<TRequest, TResponse> continuation)
    {
        LogCall(context, continuation.Method, request);
        return continuation(request, responseStream, context);
    }

    public override Task DuplexStreamingServerHandler<TRequest, TResponse>(IAsyncStreamReader<TRequest> requestStream, IServerStreamWriter<TResponse> responseStream, ServerCallContext context, DuplexStreamingServerMethod<TRequest, TResponse> continuation)
    {
        LogCall(context, continuation.Method);
        return continuation(requestStream, responseStream, context);
    }

    private static void LogCall(ServerCallContext context, MethodInfo handler, object request = null)
    {
        IronSoftware.Logger.Log($"gRPC call {context.Method} from {context.Peer}", ConsoleColor.DarkYellow);
        // The handler's use is counted only when the user allows sending usage data, and once a
        // license key is set: the counts are uploaded under it.
        if (Installation.SendAnonymousAnalyticsAndCrashData && !string.IsNullOrEmpty(License.LicenseKey))
        {
            AppAnalytics.CollectAppAnalytics(License.LicenseKey, new IronPdfLicensedProduct());
            AppAnalytics.IncrementApiUsageCount(handler, request);
        }
    }
}
