namespace DalnoTra.ResourceSettings {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LAST_DATABASE
        {
            get
            {
                return ((string)(this["LAST_DATABASE"]));
            }
            set
            {
                this["LAST_DATABASE"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public ushort BACKUP_TIME_SCHEDULE
        {
            get
            {
                return ((ushort)(this["BACKUP_TIME_SCHEDULE"]));
            }
            set
            {
                this["BACKUP_TIME_SCHEDULE"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool BACKUP_AUTOMATICALLY
        {
            get
            {
                return ((bool)(this["BACKUP_AUTOMATICALLY"]));
            }
            set
            {
                this["BACKUP_AUTOMATICALLY"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LAST_BACKUP_TIME
        {
            get
            {
                return ((string)(this["LAST_BACKUP_TIME"]));
            }
            set
            {
                this["LAST_BACKUP_TIME"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BACKUP_PATH
        {
            get
            {
                return ((string)(this["BACKUP_PATH"]));
            }
            set
            {
                this["BACKUP_PATH"] = value;
            }
        }
    }
}
