/*
 * The program's settings: the OleDb connection string of the local database and the two paths
 * that ZeiterfassungForm's constructor writes (configuration folder and data folder).
 */
namespace Torderel.Privomex.SfnVorerfassung.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that reads from several threads are
        /// serialised, and Default always hands out this one wrapper.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Application-scoped settings have only getters, so the value comes from the configuration
        /// file or, failing that, from the default below.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\sfnDB.db")]
        public string sfnDBConnectionString
        {
            get { return ((string)(this["sfnDBConnectionString"])); }
        }

        /// <summary>
        /// Defaults to an empty string, so callers get "" rather than null when the configuration
        /// file sets no path.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string KonfigFilePath
        {
            get { return ((string)(this["KonfigFilePath"])); }
        }

        /// <summary>
        /// Same default as KonfigFilePath: "" unless the configuration file gives a value.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataPath
        {
            get { return ((string)(this["DataPath"])); }
        }
    }
}
