/*
 * Holds per-user window and column-width preferences in one shared settings object built on
 * ApplicationSettingsBase. Each property reads and writes the base indexer under its own key
 * string and casts the stored object to its declared type. The attribute on each property gives
 * the default text used until a user value is stored. Callers reach the object through Default,
 * and changed values stay in memory until the base class's Save writes them to the user's
 * configuration.
 */
namespace TrackTime.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once, when the class is first used. Synchronized wraps it so indexer reads and
        /// writes from several threads are serialized, and every caller of Default shares this one
        /// instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        /// <summary>
        /// The key string must match a defined setting name, or the base indexer throws for an
        /// unknown property. When no user value is stored, the default text "True" is converted to
        /// the bool true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Expanded {
            get {
                return ((bool)(this["Expanded"]));
            }
            set {
                this["Expanded"] = value;
            }
        }
        
        /// <summary>
        /// When no user value is stored, the Point converter parses "200, 200" into X = 200, Y =
        /// 200.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200, 200")]
        public global::System.Drawing.Point WindowPosition {
            get {
                return ((global::System.Drawing.Point)(this["WindowPosition"]));
            }
            set {
                this["WindowPosition"] = value;
            }
        }
        
        /// <summary>
        /// Stored under its own key, separate from Expanded, so changing one leaves the other as
        /// saved.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TopmostWhenExpanded {
            get {
                return ((bool)(this["TopmostWhenExpanded"]));
            }
            set {
                this["TopmostWhenExpanded"] = value;
            }
        }
        
        /// <summary>
        /// When no user value exists, "203, 500" is parsed into Width 203 and Height 500.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("203, 500")]
        public global::System.Drawing.Size ExpandedSize {
            get {
                return ((global::System.Drawing.Size)(this["ExpandedSize"]));
            }
            set {
                this["ExpandedSize"] = value;
            }
        }
        
        /// <summary>
        /// Each column width is an independent int setting under its own key. The default text,
        /// such as "66", is converted to an int on first read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("66")]
        public int ContactColumnWidth {
            get {
                return ((int)(this["ContactColumnWidth"]));
            }
            set {
                this["ContactColumnWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("66")]
        public int TaskColumnWidth {
            get {
                return ((int)(this["TaskColumnWidth"]));
            }
            set {
                this["TaskColumnWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("64")]
        public int TimeColumnWidth {
            get {
                return ((int)(this["TimeColumnWidth"]));
            }
            set {
                this["TimeColumnWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int StartColumnWidth {
            get {
                return ((int)(this["StartColumnWidth"]));
            }
            set {
                this["StartColumnWidth"] = value;
            }
        }
    }
}
