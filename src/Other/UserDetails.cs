/*
 * Keeps the user's registration details in per-user settings through one shared, synchronized
 * Default instance. All three values are strings that start empty and persist only when Save is
 * called on Default.
 */
using System.Configuration;

namespace MIA.Other
{
    /// <summary>
    /// User-scoped registration details: email, country and activation code.
    /// </summary>
    public sealed class UserDetails : ApplicationSettingsBase
    {
        private static UserDetails defaultInstance = (UserDetails)Synchronized(new UserDetails());

        public static UserDetails Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Email
        {
            get { return (string)this["Email"]; }
            set { this["Email"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Country
        {
            get { return (string)this["Country"]; }
            set { this["Country"] = value; }
        }

        /// <summary>
        /// Read and written under the key Code, which must match the property name.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Code
        {
            get { return (string)this["Code"]; }
            set { this["Code"] = value; }
        }
    }
}
