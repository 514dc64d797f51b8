// A stand-in for the usage-analytics service that the analytics collectors (IronSoftware.Licenses.Analytics) upload to: the API
// usage counts (IRON_APP_INSIGHTS_ENDPOINT_IAIE) and the developer-seat status (IRON_DEV_STATUS_ENDPOINT_IDSE).
// It listens on 127.0.0.1, answers every request with 200 and an empty body, and keeps each request:
// printed, and appended to a file.
//
//   dotnet run --project stubs/analytics -- [port (5080)] [file (analytics-uploads.log)]
using System.Net;

var port = args.Length > 0 ? int.Parse(args[0]) : 5080;
var file = Path.GetFullPath(args.Length > 1 ? args[1] : "analytics-uploads.log");
var listener = new HttpListener { Prefixes = { $"http://127.0.0.1:{port}/" } };
listener.Start();
Console.WriteLine($"Usage-analytics stand-in on http://127.0.0.1:{port}/, keeping the uploads in {file}");
while (true)
{
    var context = listener.GetContext();
    var request = context.Request;
    var entry = $"{DateTime.UtcNow:O} {request.HttpMethod} {request.Url!.PathAndQuery}\n{new StreamReader(request.InputStream).ReadToEnd()}\n";
    Console.Write(entry);
    File.AppendAllText(file, entry);
    context.Response.Close();
}
