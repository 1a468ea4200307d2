using System.Configuration;

namespace TimeLap.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono's settings provider writes an empty value for each setting still at its
            // default, and an empty colour reads back as Color.Empty. Setting every value before
            // the save has each one written out.
            SettingsSaving += (sender, e) =>
            {
                foreach (SettingsPropertyValue value in PropertyValues)
                {
                    value.PropertyValue = value.PropertyValue;
                }
            };
        }
    }
}
