// Stand-in for Serilog.Sinks.Http, which no registry serves: only WriteTo.Http(requestUri),
// POSTing each batch of events as a JSON array.
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting.Json;

namespace Serilog
{
  public static class HttpSinkExtensions
  {
    public static LoggerConfiguration Http(this LoggerSinkConfiguration sinkConfiguration, string requestUri)
    {
      return sinkConfiguration.Sink(new HttpSink(requestUri), new BatchingOptions());
    }
  }

  internal sealed class HttpSink : IBatchedLogEventSink
  {
    private static readonly HttpClient Client = new HttpClient();
    private readonly JsonFormatter _formatter = new JsonFormatter(",");
    private readonly string _requestUri;

    public HttpSink(string requestUri)
    {
      _requestUri = requestUri;
    }

    public async Task EmitBatchAsync(IReadOnlyCollection<LogEvent> batch)
    {
      var json = new StringWriter();
      foreach (var logEvent in batch)
        _formatter.Format(logEvent, json);
      var body = "[" + json.ToString().TrimEnd(',') + "]";
      var content = new StringContent(body, null, "application/json");
      (await Client.PostAsync(_requestUri, content)).EnsureSuccessStatusCode();
    }

    public Task OnEmptyBatchAsync()
    {
      return Task.CompletedTask;
    }
  }
}
