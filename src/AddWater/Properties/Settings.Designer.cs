namespace ZalbeRio.AddWater.Properties {
    using System.Configuration;
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance;

        static Settings()
        {
            defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());
        }

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
