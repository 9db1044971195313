/*
 * Checks the host log by capturing standard output: log events must reach it with the host's
 * levels, and creating and disposing an EntryPoint must write the start and stop lines in order.
 */
using System;
using System.IO;
using Plugin;
using Plugin.Extensions;
using Serilog;
using Xunit;

namespace Tests
{
  // The console is iikoFront's log: tests that read it share this class, so never run at once.
  public class HostLogTests
  {
    /// <summary>
    /// Swaps Console.Out for a StringWriter while the action runs, then restores it and splits the
    /// text on newlines; the final newline leaves a trailing empty string, hence the "" ending each
    /// expected array.
    /// </summary>
    private static string[] HostLog(Action action)
    {
      var console = new StringWriter();
      var stdout = Console.Out;
      Console.SetOut(console);
      action();
      Console.SetOut(stdout);
      return console.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
    }

    [Fact]
    public void IikoSinkWritesEachLevelAsTheHostsLevel()
    {
      var logger = new LoggerConfiguration().MinimumLevel.Debug().WriteTo.IikoSink().CreateLogger();
      var lines = HostLog(() =>
      {
        logger.Error(new InvalidOperationException("boom"), "failed");
        logger.Error("error");
        logger.Information("info");
        logger.Warning("warning");
        logger.Debug("debug");
      });

      // The exception follows its message on its own line; since it was never thrown it has no
      // stack trace, so its text is only type and message.
      var exception = "System.InvalidOperationException: boom";
      // The host log offers only Error, Info and Warn, and Debug is expected to come out as WARN.
      Assert.Equal(new[] { "ERROR failed", exception, "ERROR error", "INFO info", "WARN warning", "WARN debug", "" }, lines);
    }

    [Fact]
    public void EntryPointStartsAndStopsThePlugin()
    {
      var lines = HostLog(() => new EntryPoint().Dispose());

      Assert.Equal(new[] { "INFO TestPlugin 0.1.68.5 started.", "INFO TestPlugin stops.", "INFO Plugin stopped.", "" }, lines);
    }
  }
}
