#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace Dalranor {
  /// <summary>
  /// Interface exported by the server.
  /// </summary>
  public static partial class IronPdfService
  {
    /// <summary>Client for IronPdfService</summary>
    public partial class IronPdfServiceClient : grpc::ClientBase<IronPdfServiceClient>
    {
      /// <summary>Pdfium_Text RPC functions</summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.EmptyResultP> Pdfium_Text_RedactTextAsync(global::Dalranor.PdfiumRedactTextRequestP request, grpc::CallOptions options)
      {
        // Passing null as host sends the call to the channel's own target. The returned
        // AsyncUnaryCall only reports a failed status, as an RpcException, when ResponseAsync is
        // awaited. Disposing it early cancels the redaction request.
        return CallInvoker.AsyncUnaryCall(__Method_Pdfium_Text_RedactText, null, options, request);
      }
      /// <summary>Pdfium_Text RPC functions</summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.EmptyResultP Pdfium_Text_RedactRegions(global::Dalranor.PdfiumRedactRegionsRequestP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Headers, deadline and token become one CallOptions. Leaving the deadline null lets a
        // region redaction wait on the server without limit.
        return Pdfium_Text_RedactRegions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>Pdfium_Text RPC functions</summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.EmptyResultP Pdfium_Text_RedactRegions(global::Dalranor.PdfiumRedactRegionsRequestP request, grpc::CallOptions options)
      {
        // BlockingUnaryCall holds the calling thread until the EmptyResultP arrives or the call
        // fails. Success carries no data, so success is only the absence of an RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_Pdfium_Text_RedactRegions, null, options, request);
      }
      /// <summary>Pdfium_Text RPC functions</summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.EmptyResultP> Pdfium_Text_RedactRegionsAsync(global::Dalranor.PdfiumRedactRegionsRequestP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This forwards to the CallOptions overload, so the null-host and cancellation rules of
        // that overload apply here too.
        return Pdfium_Text_RedactRegionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>Pdfium_Text RPC functions</summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.EmptyResultP> Pdfium_Text_RedactRegionsAsync(global::Dalranor.PdfiumRedactRegionsRequestP request, grpc::CallOptions options)
      {
        // The returned call must be awaited or observed. Otherwise a server-side failure of the
        // region redaction goes unseen, because EmptyResultP carries nothing to check.
        return CallInvoker.AsyncUnaryCall(__Method_Pdfium_Text_RedactRegions, null, options, request);
      }
      /// <summary>
      /// * Pdfium_Stamp RPC functions 
      /// </summary>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncClientStreamingCall<global::Dalranor.PdfiumStampBackgroundWatermarkRequestStreamP, global::Dalranor.EmptyResultP> Pdfium_Stamp_StampBackgroundWatermark(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // With all defaults this stream runs without a deadline. Passing a cancellation token is
        // the only way, besides completing or disposing the call, to end a stalled background
        // stamp.
        return Pdfium_Stamp_StampBackgroundWatermark(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// * Pdfium_Stamp RPC functions 
      /// </summary>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncClientStreamingCall<global::Dalranor.PdfiumStampBackgroundWatermarkRequestStreamP, global::Dalranor.EmptyResultP> Pdfium_Stamp_StampBackgroundWatermark(grpc::CallOptions options)
      {
        // The background watermark request is spread across stream messages, so nothing is stamped
        // until the caller completes RequestStream and awaits ResponseAsync for the EmptyResultP.
        // A gRPC request stream accepts one pending write at a time, so writes must be awaited in
        // order rather than issued from several threads.
        return CallInvoker.AsyncClientStreamingCall(__Method_Pdfium_Stamp_StampBackgroundWatermark, null, options);
      }
      /// <summary>
      /// * Pdfium_Stamp RPC functions 
      /// </summary>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncClientStreamingCall<global::Dalranor.PdfiumStampFooterWatermarkRequestStreamP, global::Dalranor.EmptyResultP> Pdfium_Stamp_StampStampFooterWatermark(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This has the same folding as the other streaming overloads. A null deadline means the
        // footer stamp stream can stay open as long as the caller keeps it.
        return Pdfium_Stamp_StampStampFooterWatermark(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// * Pdfium_Stamp RPC functions 
      /// </summary>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncClientStreamingCall<global::Dalranor.PdfiumStampFooterWatermarkRequestStreamP, global::Dalranor.EmptyResultP> Pdfium_Stamp_StampStampFooterWatermark(grpc::CallOptions options)
      {
        // This works like the background stamp. Messages arrive at the server in the order they
        // were written, so a payload split over several PdfiumStampFooterWatermarkRequestStreamP
        // messages must be written in its intended order. Disposing the returned call before
        // ResponseAsync finishes cancels the whole stream.
        return CallInvoker.AsyncClientStreamingCall(__Method_Pdfium_Stamp_StampStampFooterWatermark, null, options);
      }
      /// <summary>
      /// * System_License RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.BooleanResultP System_License_IsValidLicense(global::Dalranor.SystemIsValidLicenseRequestP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // A null deadline means the licence check can block without limit if the server does not
        // answer.
        return System_License_IsValidLicense(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// * System_License RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.BooleanResultP System_License_IsValidLicense(global::Dalranor.SystemIsValidLicenseRequestP request, grpc::CallOptions options)
      {
        // A failed RPC raises an RpcException instead of returning a BooleanResultP, so an
        // unreachable server never shows up as a false result. Callers that want "not valid" on
        // failure must catch it themselves.
        return CallInvoker.BlockingUnaryCall(__Method_System_License_IsValidLicense, null, options, request);
      }
      /// <summary>
      /// * System_License RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.BooleanResultP> System_License_IsValidLicenseAsync(global::Dalranor.SystemIsValidLicenseRequestP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This gathers the optional arguments into CallOptions and forwards them. Cancelling the
        // token aborts the validity check with a Cancelled status.
        return System_License_IsValidLicenseAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// * System_License RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.BooleanResultP> System_License_IsValidLicenseAsync(global::Dalranor.SystemIsValidLicenseRequestP request, grpc::CallOptions options)
      {
        // Awaiting ResponseAsync gives the BooleanResultP. A transport or server error surfaces
        // there as an RpcException, not as a false value.
        return CallInvoker.AsyncUnaryCall(__Method_System_License_IsValidLicense, null, options, request);
      }
      /// <summary>
      ///  * System_License RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.BooleanResultP System_License_IsLicensed(global::Dalranor.SystemIsLicensedRequestP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // A null deadline means this licensed-state query may wait without limit.
        return System_License_IsLicensed(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * System_License RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.BooleanResultP System_License_IsLicensed(global::Dalranor.SystemIsLicensedRequestP request, grpc::CallOptions options)
      {
        // The calling thread is held until the reply. Like the validity check, an RPC error throws
        // rather than reading as unlicensed.
        return CallInvoker.BlockingUnaryCall(__Method_System_License_IsLicensed, null, options, request);
      }
      /// <summary>
      ///  * System_License RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.BooleanResultP> System_License_IsLicensedAsync(global::Dalranor.SystemIsLicensedRequestP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The optional arguments are forwarded as CallOptions. Defaults mean no extra metadata, no
        // deadline and no cancellation.
        return System_License_IsLicensedAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * System_License RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.BooleanResultP> System_License_IsLicensedAsync(global::Dalranor.SystemIsLicensedRequestP request, grpc::CallOptions options)
      {
        // The host is null, so the channel's default target answers. Failures appear only when
        // ResponseAsync is awaited.
        return CallInvoker.AsyncUnaryCall(__Method_System_License_IsLicensed, null, options, request);
      }
      /// <summary>
      ///  * System_License RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.EmptyResultP System_License_SetLicenseKey(global::Dalranor.SystemSetLicenseKeyRequestP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Without a deadline, setting the key can block indefinitely on an unresponsive server.
        return System_License_SetLicenseKey(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * System_License RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.EmptyResultP System_License_SetLicenseKey(global::Dalranor.SystemSetLicenseKeyRequestP request, grpc::CallOptions options)
      {
        // EmptyResultP carries no status of its own. The only evidence that the key was accepted
        // is that no RpcException was thrown.
        return CallInvoker.BlockingUnaryCall(__Method_System_License_SetLicenseKey, null, options, request);
      }
      /// <summary>
      ///  * System_License RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.EmptyResultP> System_License_SetLicenseKeyAsync(global::Dalranor.SystemSetLicenseKeyRequestP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This forwards to the CallOptions overload. Cancelling the token after the server has
        // received the message does not prove the key was left unset.
        return System_License_SetLicenseKeyAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * System_License RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.EmptyResultP> System_License_SetLicenseKeyAsync(global::Dalranor.SystemSetLicenseKeyRequestP request, grpc::CallOptions options)
      {
        // Disposing the returned call before it completes cancels the request. Awaiting it is the
        // only way to learn whether setting the key failed.
        return CallInvoker.AsyncUnaryCall(__Method_System_License_SetLicenseKey, null, options, request);
      }
      /// <summary>
      ///  * System_Logger RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.EmptyResultP System_Logger_SetIsDebug(global::Dalranor.SystemSetIsDebugRequestP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Headers, deadline and token are combined into CallOptions. A null deadline lets the call
        // wait without limit.
        return System_Logger_SetIsDebug(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * System_Logger RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.EmptyResultP System_Logger_SetIsDebug(global::Dalranor.SystemSetIsDebugRequestP request, grpc::CallOptions options)
      {
        // This blocks the caller until the server replies. Success is signalled only by the
        // absence of an RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_System_Logger_SetIsDebug, null, options, request);
      }
      /// <summary>
      ///  * System_Logger RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.EmptyResultP> System_Logger_SetIsDebugAsync(global::Dalranor.SystemSetIsDebugRequestP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This forwards the optional arguments unchanged to the CallOptions overload.
        return System_Logger_SetIsDebugAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * System_Logger RPC functions
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.EmptyResultP> System_Logger_SetIsDebugAsync(global::Dalranor.SystemSetIsDebugRequestP request, grpc::CallOptions options)
      {
        // A debug-flag change that fails is reported only through ResponseAsync, so the call
        // should be awaited.
        return CallInvoker.AsyncUnaryCall(__Method_System_Logger_SetIsDebug, null, options, request);
      }
      /// <summary>
      ///  * IronPdfService RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.HandshakeResponseP Handshake(global::Dalranor.HandshakeRequestP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // A null deadline means a handshake against a server that never answers keeps the calling
        // thread waiting.
        return Handshake(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * IronPdfService RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.HandshakeResponseP Handshake(global::Dalranor.HandshakeRequestP request, grpc::CallOptions options)
      {
        // BlockingUnaryCall returns the HandshakeResponseP directly, or throws an RpcException
        // carrying the failure status. A connection problem therefore shows up here rather than as
        // an empty response.
        return CallInvoker.BlockingUnaryCall(__Method_Handshake, null, options, request);
      }
      /// <summary>
      ///  * IronPdfService RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.HandshakeResponseP> HandshakeAsync(global::Dalranor.HandshakeRequestP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This wraps the optional arguments in CallOptions. Giving a deadline bounds how long an
        // asynchronous handshake may take.
        return HandshakeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * IronPdfService RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.HandshakeResponseP> HandshakeAsync(global::Dalranor.HandshakeRequestP request, grpc::CallOptions options)
      {
        // Null host means the channel's target is used. The handshake result or its failure is
        // delivered through ResponseAsync.
        return CallInvoker.AsyncUnaryCall(__Method_Handshake, null, options, request);
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.PdfDocumentResultP Cleaner_SanitizeWithSvg(global::Dalranor.PdfDocumentP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The whole PdfDocumentP goes as one unary message, and the PdfDocumentResultP comes back
        // the same way. Both are bound by the channel's message size limits (gRPC receives at most
        // 4 MB by default), unlike the streamed scan and stamp calls.
        return Cleaner_SanitizeWithSvg(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.PdfDocumentResultP Cleaner_SanitizeWithSvg(global::Dalranor.PdfDocumentP request, grpc::CallOptions options)
      {
        // This blocks until the sanitized document returns or an RpcException is raised. With a
        // large document that can hold the thread for a long time.
        return CallInvoker.BlockingUnaryCall(__Method_Cleaner_SanitizeWithSvg, null, options, request);
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.PdfDocumentResultP> Cleaner_SanitizeWithSvgAsync(global::Dalranor.PdfDocumentP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The optional arguments are forwarded as CallOptions, and a null deadline leaves the
        // sanitize call unbounded in time.
        return Cleaner_SanitizeWithSvgAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.PdfDocumentResultP> Cleaner_SanitizeWithSvgAsync(global::Dalranor.PdfDocumentP request, grpc::CallOptions options)
      {
        // The result document is available only from ResponseAsync. Disposing the call early
        // cancels the sanitize request.
        return CallInvoker.AsyncUnaryCall(__Method_Cleaner_SanitizeWithSvg, null, options, request);
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.PdfDocumentResultP Cleaner_SanitizeWithBitmap(global::Dalranor.PdfDocumentP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This is a single unary message each way, so the document and its result are subject to
        // the channel's maximum message sizes.
        return Cleaner_SanitizeWithBitmap(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.PdfDocumentResultP Cleaner_SanitizeWithBitmap(global::Dalranor.PdfDocumentP request, grpc::CallOptions options)
      {
        // The calling thread is held until the PdfDocumentResultP or an RpcException arrives.
        return CallInvoker.BlockingUnaryCall(__Method_Cleaner_SanitizeWithBitmap, null, options, request);
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.PdfDocumentResultP> Cleaner_SanitizeWithBitmapAsync(global::Dalranor.PdfDocumentP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This forwards to the CallOptions overload. Cancelling the token ends the call with a
        // Cancelled status.
        return Cleaner_SanitizeWithBitmapAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.PdfDocumentResultP> Cleaner_SanitizeWithBitmapAsync(global::Dalranor.PdfDocumentP request, grpc::CallOptions options)
      {
        // Failures surface only when ResponseAsync is awaited, since the host argument is null and
        // no status is checked here.
        return CallInvoker.AsyncUnaryCall(__Method_Cleaner_SanitizeWithBitmap, null, options, request);
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.PdfDocumentResultP Cleaner_SanitizeByRemoveSomeElements(global::Dalranor.PdfDocumentP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The document travels as one unary message, so the message size limits of the channel
        // apply in both directions.
        return Cleaner_SanitizeByRemoveSomeElements(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.PdfDocumentResultP Cleaner_SanitizeByRemoveSomeElements(global::Dalranor.PdfDocumentP request, grpc::CallOptions options)
      {
        // This blocks until the reply. An error from the server becomes an RpcException instead of
        // an empty PdfDocumentResultP.
        return CallInvoker.BlockingUnaryCall(__Method_Cleaner_SanitizeByRemoveSomeElements, null, options, request);
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.PdfDocumentResultP> Cleaner_SanitizeByRemoveSomeElementsAsync(global::Dalranor.PdfDocumentP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The optional arguments are folded into CallOptions. All defaults mean no deadline for
        // this sanitize pass.
        return Cleaner_SanitizeByRemoveSomeElementsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.PdfDocumentResultP> Cleaner_SanitizeByRemoveSomeElementsAsync(global::Dalranor.PdfDocumentP request, grpc::CallOptions options)
      {
        // The returned call must be awaited to obtain the document, and disposing it first cancels
        // the request.
        return CallInvoker.AsyncUnaryCall(__Method_Cleaner_SanitizeByRemoveSomeElements, null, options, request);
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.PdfDocumentResultP Cleaner_SanitizeByRecreatePdf(global::Dalranor.PdfDocumentP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The request and the PdfDocumentResultP are each a single message, limited by the
        // channel's configured sizes.
        return Cleaner_SanitizeByRecreatePdf(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Dalranor.PdfDocumentResultP Cleaner_SanitizeByRecreatePdf(global::Dalranor.PdfDocumentP request, grpc::CallOptions options)
      {
        // The thread waits for the whole recreated document. Give a deadline if the caller cannot
        // tolerate an unbounded wait.
        return CallInvoker.BlockingUnaryCall(__Method_Cleaner_SanitizeByRecreatePdf, null, options, request);
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.PdfDocumentResultP> Cleaner_SanitizeByRecreatePdfAsync(global::Dalranor.PdfDocumentP request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This forwards to the CallOptions overload, and a null deadline leaves the call
        // unbounded.
        return Cleaner_SanitizeByRecreatePdfAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * Cleaner RPC functions 
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Dalranor.PdfDocumentResultP> Cleaner_SanitizeByRecreatePdfAsync(global::Dalranor.PdfDocumentP request, grpc::CallOptions options)
      {
        // The recreated document arrives through ResponseAsync. Any failure is raised there as an
        // RpcException.
        return CallInvoker.AsyncUnaryCall(__Method_Cleaner_SanitizeByRecreatePdf, null, options, request);
      }
      /// <summary>
      ///  * Scan RPC functions 
      /// </summary>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncClientStreamingCall<global::Dalranor.ScanPdfRequestStreamP, global::Dalranor.ScanResultP> Cleaner_ScanPdf(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The headers, deadline and token are folded into one CallOptions. With every default left
        // in place the scan stream has no deadline and no way to cancel, so an unfinished stream
        // stays open indefinitely.
        return Cleaner_ScanPdf(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///  * Scan RPC functions 
      /// </summary>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncClientStreamingCall<global::Dalranor.ScanPdfRequestStreamP, global::Dalranor.ScanResultP> Cleaner_ScanPdf(grpc::CallOptions options)
      {
        // The call opens with nothing sent. The caller writes ScanPdfRequestStreamP messages to
        // RequestStream, then must call CompleteAsync on it, and only after that does
        // ResponseAsync yield the single ScanResultP. If the stream is never completed, the server
        // keeps waiting until the deadline or cancellation ends the call.
        return CallInvoker.AsyncClientStreamingCall(__Method_Cleaner_ScanPdf, null, options);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected override IronPdfServiceClient NewInstance(grpc::ClientBase.ClientBaseConfiguration configuration)
      {
        // ClientBase uses this factory when it needs a copy of the client with different
        // configuration, for example another host. Every copy therefore shares the same
        // CallInvoker-based methods but can carry its own settings.
        return new IronPdfServiceClient(configuration);
      }
    }

  }
}
#endregion
