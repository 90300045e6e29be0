// The application settings of Landaro.Utilities: the connection string the LINQ to SQL data
// contexts open. It is read from App.config (connectionStrings, name
// "Landaro.Utilities.Properties.Settings.LANDARO_02_UDVConnectionString"); when App.config has none,
// the connection of the running program (GlobalVar.ConnectionString) is used.
namespace Landaro.Utilities.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LANDARO_02_UDVConnectionString
        {
            get
            {
                global::System.Configuration.ConnectionStringSettings cs = global::System.Configuration.ConfigurationManager.ConnectionStrings["Landaro.Utilities.Properties.Settings.LANDARO_02_UDVConnectionString"];
                if (cs != null && !string.IsNullOrEmpty(cs.ConnectionString)) return cs.ConnectionString;
                return Landaro.Utilities.GlobalVar.ConnectionString;
            }
        }
    }
}
