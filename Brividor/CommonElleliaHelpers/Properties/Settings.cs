namespace Brividor.CommonElleliaHelpers.Properties {
    
    
    /// <summary>
    ///   The helpers' settings. SplashScreen shows SplashSoftwareName in its labels; its value is
    ///   not in the sources, so it defaults to empty.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SplashSoftwareName {
            get {
                return ((string)(this["SplashSoftwareName"]));
            }
        }
    }
}
