/*
 * Holds per-user settings through the .NET settings system, reached through the single Default
 * instance. Each property reads and writes the indexer under its own name. The attribute values
 * apply until the user has stored a value of their own. Changes persist only when Save is called
 * on Default.
 */
using System.Configuration;

namespace MIA.Other
{
    /// <summary>
    /// User-scoped settings of the program: last resize values, project folders, print and
    /// import choices, and the business name used by the copyright themes.
    /// </summary>
    public sealed class AppSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so the indexer can be used from several threads; every
        /// caller shares this one object.
        /// </summary>
        private static AppSettings defaultInstance = (AppSettings)Synchronized(new AppSettings());

        public static AppSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Stored as text with a default of 100, so callers that need a number must parse it.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public string LastHeight
        {
            get { return (string)this["LastHeight"]; }
            set { this["LastHeight"] = value; }
        }

        /// <summary>
        /// Like LastHeight, this is a string that defaults to 100.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public string LastWidth
        {
            get { return (string)this["LastWidth"]; }
            set { this["LastWidth"] = value; }
        }

        /// <summary>
        /// The indexer key must match the property name exactly, because settings are looked up by
        /// that name. The default string True is converted to a bool when read.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool LastMaintainAspectRatio
        {
            get { return (bool)this["LastMaintainAspectRatio"]; }
            set { this["LastMaintainAspectRatio"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseProjectPaths
        {
            get { return (bool)this["UseProjectPaths"]; }
            set { this["UseProjectPaths"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool EnableFilePreScan
        {
            get { return (bool)this["EnableFilePreScan"]; }
            set { this["EnableFilePreScan"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool PrintFileName
        {
            get { return (bool)this["PrintFileName"]; }
            set { this["PrintFileName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool PrintFitToPage
        {
            get { return (bool)this["PrintFitToPage"]; }
            set { this["PrintFitToPage"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool PrintImageSettings
        {
            get { return (bool)this["PrintImageSettings"]; }
            set { this["PrintImageSettings"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SaveFilesToProject
        {
            get { return (bool)this["SaveFilesToProject"]; }
            set { this["SaveFilesToProject"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string BusinessName
        {
            get { return (string)this["BusinessName"]; }
            set { this["BusinessName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastSource
        {
            get { return (string)this["LastSource"]; }
            set { this["LastSource"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastDestination
        {
            get { return (string)this["LastDestination"]; }
            set { this["LastDestination"] = value; }
        }
    }
}
