namespace PelsaTor.Presentation.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TestPluginA.PlugInClassA,TestPluginB.PlugInClassB")]
        public string UCCPlugins {
            get {
                return ((string)(this["UCCPlugins"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\\\dev\\\\Mobile\\\\Orbiter\\\\Research\\\\UCC Plugin\\\\TestPluginA\\\\bin\\\\Debug\\\\TestPluginA.dll")]
        public string TestPluginA_PlugInClassA {
            get {
                return ((string)(this["TestPluginA_PlugInClassA"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\\\dev\\\\Mobile\\\\Orbiter\\\\Research\\\\UCC Plugin\\\\TestPluginB\\\\bin\\\\Debug\\\\TestPluginB.dll")]
        public string TestPluginB_PlugInClassB {
            get {
                return ((string)(this["TestPluginB_PlugInClassB"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("D:\\plg1_help.html")]
        public string RootHelpFile {
            get {
                return ((string)(this["RootHelpFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Software\\Torritix\\TorritixControlPoint")]
        public string PluginsRegKey {
            get {
                return ((string)(this["PluginsRegKey"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default")]
        public string CustomCulture {
            get {
                return ((string)(this["CustomCulture"]));
            }
        }
    }
}
