using System.ComponentModel;
using System.Configuration;

namespace P2x.Properties
{
  internal sealed partial class Settings
  {
    public Settings()
    {
      this.SettingsSaving += this.SettingsSavingEventHandler;
    }

    private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
    {
      // Mono saves a setting that still holds its default value as an empty string, which the
      // next start cannot parse; giving each value to itself again saves it as it stands.
      foreach (SettingsPropertyValue value in this.PropertyValues)
      {
        value.PropertyValue = value.PropertyValue;
      }
    }
  }
}
