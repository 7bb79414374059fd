using System.Security.Cryptography;

namespace PelsaTor.Presentation.Properties
{
    // This class allows you to handle specific events on the settings class:
    //  The SettingsLoaded event is raised after the setting values are loaded.
    //  The SettingsSaving event is raised before the setting values are saved.
    internal sealed partial class Settings
    {
        /// <summary>
        /// Empty constructor. Setting values come from the generated part of this class.
        /// </summary>
        public Settings()
        {
        }
    }
}
