/*
 * Writes the plug-in's start and stop messages through PluginContext.Log, which is null until
 * PluginContext.Initialize runs, so that call must come before Run or Stop.
 */
using System;
using System.Collections.Generic;
using Consts = Plugin.Consts;

namespace TestPlugin
{
  public static class Plugin
  {
    public static void Run(Stack<IDisposable> subscriptions, string releaseVersion)
    {
      PluginContext.Log.Information("{PluginName:l} {ReleaseVersion:l} started.", Consts.PluginName, releaseVersion);
    }

    public static void Stop()
    {
      PluginContext.Log.Information("{PluginName:l} stops.", Consts.PluginName);
    }
  }
}
