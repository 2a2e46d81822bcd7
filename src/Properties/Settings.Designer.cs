namespace OfflineDownloader.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("08000000")]
        public string txb_flashStartAddressSave {
            get {
                return ((string)(this["txb_flashStartAddressSave"]));
            }
            set {
                this["txb_flashStartAddressSave"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string txb_FlashFilePathForSave {
            get {
                return ((string)(this["txb_FlashFilePathForSave"]));
            }
            set {
                this["txb_FlashFilePathForSave"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool APPCFG10 {
            get {
                return ((bool)(this["APPCFG10"]));
            }
            set {
                this["APPCFG10"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool APPCFG9 {
            get {
                return ((bool)(this["APPCFG9"]));
            }
            set {
                this["APPCFG9"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool APPCFG8 {
            get {
                return ((bool)(this["APPCFG8"]));
            }
            set {
                this["APPCFG8"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool APPCFG7 {
            get {
                return ((bool)(this["APPCFG7"]));
            }
            set {
                this["APPCFG7"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string cmb_s_s_save {
            get {
                return ((string)(this["cmb_s_s_save"]));
            }
            set {
                this["cmb_s_s_save"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool APPCFG15 {
            get {
                return ((bool)(this["APPCFG15"]));
            }
            set {
                this["APPCFG15"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool APPCFG14 {
            get {
                return ((bool)(this["APPCFG14"]));
            }
            set {
                this["APPCFG14"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TextAPPConfig {
            get {
                return ((string)(this["TextAPPConfig"]));
            }
            set {
                this["TextAPPConfig"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("STM32F4xx")]
        public string cmb_s_p_save {
            get {
                return ((string)(this["cmb_s_p_save"]));
            }
            set {
                this["cmb_s_p_save"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string txb_op_2_save {
            get {
                return ((string)(this["txb_op_2_save"]));
            }
            set {
                this["txb_op_2_save"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string txb_op_1 {
            get {
                return ((string)(this["txb_op_1"]));
            }
            set {
                this["txb_op_1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool APPCFG1 {
            get {
                return ((bool)(this["APPCFG1"]));
            }
            set {
                this["APPCFG1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool APPCFG0 {
            get {
                return ((bool)(this["APPCFG0"]));
            }
            set {
                this["APPCFG0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string txb_UpgradeFileWay {
            get {
                return ((string)(this["txb_UpgradeFileWay"]));
            }
            set {
                this["txb_UpgradeFileWay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool APP_CFG16 {
            get {
                return ((bool)(this["APP_CFG16"]));
            }
            set {
                this["APP_CFG16"] = value;
            }
        }
    }
}
