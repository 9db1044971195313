// Stand-in for Sentry.Serilog, which no registry serves: only what EntryPoint calls,
// handing on to the Sentry package.
using System;
using Sentry;
using Sentry.Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

namespace Sentry.Serilog
{
  public class SentrySerilogOptions : SentryOptions
  {
    /// <summary>
    /// Both levels default to Verbose in this stub, unlike Sentry.Serilog, which defaults
    /// breadcrumbs to Information and events to Error, so here every event is captured unless
    /// configure sets them.
    /// </summary>
    public LogEventLevel MinimumBreadcrumbLevel { get; set; }

    public LogEventLevel MinimumEventLevel { get; set; }
  }
}

namespace Serilog
{
  public static class SentrySinkExtensions
  {
    public static LoggerConfiguration Sentry(this LoggerSinkConfiguration sinkConfiguration,
      Action<SentrySerilogOptions> configure)
    {
      var options = new SentrySerilogOptions();
      configure(options);
      return sinkConfiguration.Sink(new SentrySink(options));
    }
  }

  internal sealed class SentrySink : ILogEventSink, IDisposable
  {
    private readonly SentrySerilogOptions _options;
    private readonly IDisposable _sdk;

    public SentrySink(SentrySerilogOptions options)
    {
      _options = options;
      _sdk = SentrySdk.Init(options);
    }

    public void Emit(LogEvent logEvent)
    {
      // Serilog's levels start at Verbose, Sentry's at Debug.
      var level = (int)logEvent.Level - 1;
      if (logEvent.Level >= _options.MinimumEventLevel)
        SentrySdk.CaptureEvent(new SentryEvent(logEvent.Exception)
        {
          Message = logEvent.RenderMessage(),
          Level = (SentryLevel)Math.Max(level, 0)
        });
      else if (logEvent.Level >= _options.MinimumBreadcrumbLevel)
        SentrySdk.AddBreadcrumb(logEvent.RenderMessage(), level: (BreadcrumbLevel)Math.Max(level - 1, -1));
    }

    public void Dispose()
    {
      _sdk.Dispose();
    }
  }
}
