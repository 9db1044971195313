// Stand-in for iikoFront's plug-in API (Resto.Front.Api), which no registry serves: only what
// the plug-in calls. The console stands for iikoFront's log; no licence is checked.
using System;

namespace Resto.Front.Api
{
  public interface IFrontPlugin : IDisposable
  {
  }

  public static class PluginContext
  {
    public static Log Log { get; } = new Log();
  }

  public sealed class Log
  {
    public void Error(string message) => Console.WriteLine("ERROR " + message);

    public void Error(string message, Exception exception) => Error(message + Environment.NewLine + exception);

    public void Info(string message) => Console.WriteLine("INFO " + message);

    public void Warn(string message) => Console.WriteLine("WARN " + message);
  }
}

namespace Resto.Front.Api.Attributes
{
  public sealed class PluginLicenseModuleIdAttribute : Attribute
  {
    public PluginLicenseModuleIdAttribute(int moduleId)
    {
    }
  }
}
