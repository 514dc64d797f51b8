using Grpc.HealthCheck;

namespace ObviLia;

/// <summary>
/// The standard gRPC health service; Program sets the server's status on it.
/// </summary>
public class IronPdfHealthCheckServiceHandler : HealthServiceImpl
{
}
