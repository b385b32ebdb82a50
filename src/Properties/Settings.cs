using System.Configuration;

namespace EasyShot.Properties
{
    /// <summary>
    /// Defines the <see cref="Settings" /> events
    /// </summary>
    internal sealed partial class Settings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Settings"/> class.
        /// </summary>
        public Settings()
        {
            // Mono saves a setting that still holds its default as an empty value, which reads back
            // as blank text (a MOD that Enum.Parse refuses); setting each value first saves it whole.
            this.SettingsSaving += (sender, e) =>
            {
                foreach (SettingsProperty property in this.Properties)
                {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
