/*
 * Keeps a shared logger that stamps every event with PluginName; Log stays null until Initialize
 * runs.
 */
using Serilog;

namespace TestPlugin
{
  public static class PluginContext
  {
    public static ILogger Log { get; private set; }

    public static void Initialize()
    {
      Log = Serilog.Log.ForContext("PluginName", global::Plugin.Consts.PluginName);
    }
  }
}
