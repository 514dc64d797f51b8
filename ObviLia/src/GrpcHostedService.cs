using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using Microsoft.Extensions.Hosting;

namespace ObviLia;

/// <summary>
/// Runs the gRPC server for as long as the host runs.
/// </summary>
public class GrpcHostedService : IHostedService
{
    private readonly Server _server;

    public GrpcHostedService(Server server)
    {
        _server = server;
    }

    public Task StartAsync(CancellationToken cancellationToken)
    {
        _server.Start();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Stops taking calls and waits for the calls in progress to finish.
    /// </summary>
    public Task StopAsync(CancellationToken cancellationToken)
    {
        return _server.ShutdownAsync();
    }
}
