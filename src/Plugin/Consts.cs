/*
 * Holds compile-time settings: the license module id used by the entry attribute, plus the logging
 * endpoints and the tags attached to log events.
 */
namespace Plugin
{
  public static class Consts
  {
    public const int PluginLicenseModuleId = 21016318;
    public const string SentryDsn = "https://YOUR_SENTRY_PUBLIC_KEY@sentry.logging.example/0";
    public const string ElkUrl = "https://elk.logging.example";
    public const string ReleaseVersion = "0.1.68.5";
    public const string ReleaseType = "dev";
    public const string ProjectName = "iiko-sdk-v7";
    public const string SourceName = "plugin";
    public const string PluginName = "TestPlugin";
  }
}
