/*
 * Exposes one application-scoped setting, the log service address, through a single synchronized
 * instance. The LogService proxy reads this setting in its constructor.
 */
namespace GalsaNex.Properties {
    using System.Configuration;

    /// <summary>
    /// Application settings; an application's .config can override each default under
    /// applicationSettings/GalsaNex.Properties.Settings.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase {
        /// <summary>
        /// Synchronized wraps the instance so that reads from several threads are serialized.
        /// </summary>
        private static Settings defaultInstance = (Settings)ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://localhost:8733/LogService.asmx")]
        public string GalsaNex_s_rs_LogService {
            get { return (string)this["GalsaNex_s_rs_LogService"]; }
        }
    }
}
