namespace TimeLap.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color COLOR_FORE {
            get {
                return ((global::System.Drawing.Color)(this["COLOR_FORE"]));
            }
            set {
                this["COLOR_FORE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color COLOR_FORE2 {
            get {
                return ((global::System.Drawing.Color)(this["COLOR_FORE2"]));
            }
            set {
                this["COLOR_FORE2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color COLOR_BACK {
            get {
                return ((global::System.Drawing.Color)(this["COLOR_BACK"]));
            }
            set {
                this["COLOR_BACK"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int COLOR_BACK2 {
            get {
                return ((int)(this["COLOR_BACK2"]));
            }
            set {
                this["COLOR_BACK2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color COLOR_LAP {
            get {
                return ((global::System.Drawing.Color)(this["COLOR_LAP"]));
            }
            set {
                this["COLOR_LAP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Lime")]
        public global::System.Drawing.Color COLOR_BEST {
            get {
                return ((global::System.Drawing.Color)(this["COLOR_BEST"]));
            }
            set {
                this["COLOR_BEST"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.8")]
        public double LAP_VIEW_TIME {
            get {
                return ((double)(this["LAP_VIEW_TIME"]));
            }
            set {
                this["LAP_VIEW_TIME"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public double BEST_VIEW_TIME {
            get {
                return ((double)(this["BEST_VIEW_TIME"]));
            }
            set {
                this["BEST_VIEW_TIME"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int IMAGE_WIDTH {
            get {
                return ((int)(this["IMAGE_WIDTH"]));
            }
            set {
                this["IMAGE_WIDTH"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int IMAGE_FPS {
            get {
                return ((int)(this["IMAGE_FPS"]));
            }
            set {
                this["IMAGE_FPS"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public int RACE_ENDTIME {
            get {
                return ((int)(this["RACE_ENDTIME"]));
            }
            set {
                this["RACE_ENDTIME"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool VIEW_MODE {
            get {
                return ((bool)(this["VIEW_MODE"]));
            }
            set {
                this["VIEW_MODE"] = value;
            }
        }
    }
}
