using System.Configuration;

namespace OnDoc.Properties
{
    /// <summary>
    /// Application settings from the applicationSettings section of App.config.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string PrinterSettings
        {
            get { return (string)this["PrinterSettings"]; }
        }
    }
}
