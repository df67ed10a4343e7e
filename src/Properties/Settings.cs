namespace Apps.EntryLevel.Properties
{
    #region Using Directives

    using System.Configuration;

    #endregion Using Directives

    /// <summary>The application's settings.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>Gets the settings.</summary>
        public static Settings Default { get; } = new Settings();

        /// <summary>Gets the path to the Adobe reader.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("AcroRd32.exe")]
        public string AdobeReaderInstallPath
        {
            get { return (string)this["AdobeReaderInstallPath"]; }
        }

        /// <summary>Gets the polling interval in milliseconds.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("1000")]
        public int PollingIntervall
        {
            get { return (int)this["PollingIntervall"]; }
        }
    }
}
