/*
 * Keeps the chosen interface language as a per-user setting, German unless another was saved.
 */
using System.Configuration;

namespace TweetyBackup.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [DefaultSettingValue("de-DE")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }
    }
}
