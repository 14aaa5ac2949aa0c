namespace Medical.Common.Properties {

    /// <summary>
    /// Application settings of the library (designer-generated pattern). The host program's config
    /// file can set them in applicationSettings/Medical.Common.Properties.Settings.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>Address of the ESB ServiceApply web service (PtService.Service).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/Service.asmx")]
        public string CommonEMR_PtService_Service {
            get {
                return ((string)(this["CommonEMR_PtService_Service"]));
            }
        }
    }
}
