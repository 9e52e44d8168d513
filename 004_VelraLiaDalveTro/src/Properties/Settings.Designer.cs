namespace VelraLia.DalveTro.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.4.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NotSet")]
        public global::VelraLia.TelvaLio.InterfaceLanguageType StartupLanguage {
            get {
                return ((global::VelraLia.TelvaLio.InterfaceLanguageType)(this["StartupLanguage"]));
            }
            set {
                this["StartupLanguage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ExcellentBasic")]
        public global::VelraLia.DalveTro.Common.MenuItemApplianceType StartupApplianceType {
            get {
                return ((global::VelraLia.DalveTro.Common.MenuItemApplianceType)(this["StartupApplianceType"]));
            }
            set {
                this["StartupApplianceType"] = value;
            }
        }
    }
}
