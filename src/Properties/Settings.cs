/*
 * Holds the user-scoped settings as typed properties over the ApplicationSettingsBase indexer.
 * Each property is keyed by its own name and starts from its DefaultSettingValue text until a
 * saved user value exists. The windows and CatalogueTests read and write one shared instance,
 * Settings.Default, and a change lasts only for the running process until Save is called. The
 * channel addresses are bases that callers extend with a channel, file or id.
 */
namespace alsaTor.Properties
{
    using System.Configuration;

    /// <summary>
    /// Les paramètres de l'utilisateur, avec leurs valeurs par défaut : les adresses mènent au
    /// serveur de remplacement (stubs/) sur cette machine. Save() les enregistre.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so the base class serializes indexer access across
        /// threads. Every caller goes through this one object, so an edit made in one window is
        /// seen everywhere at once.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User-scoped means Save writes the value to the current user's settings. The
        /// DefaultSettingValue text is converted to the property's type, which here stays a string.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue(".")]
        public string DownloadFolder
        {
            // The indexer key must match the property name, since the base class finds the setting
            // by that name. A mismatched key fails at run time, not at compile time.
            get { return (string)this["DownloadFolder"]; }
            set { this["DownloadFolder"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("http://localhost:8080/")]
        public string M6HomeUrl
        {
            // Callers append a channel folder and a file name, so the value must end with a slash:
            // with channel M6 the tests read M6HomeUrl followed by M6/config.xml.
            get { return (string)this["M6HomeUrl"]; }
            set { this["M6HomeUrl"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("rtmp")]
        public string M6Protocol
        {
            get { return (string)this["M6Protocol"]; }
            set { this["M6Protocol"] = value; }
        }

        /// <summary>
        /// Kept as text rather than a number, so it is joined into addresses exactly as written.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("1935")]
        public string M6Port
        {
            get { return (string)this["M6Port"]; }
            set { this["M6Port"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("localhost")]
        public string M6mediaserver
        {
            get { return (string)this["M6mediaserver"]; }
            set { this["M6mediaserver"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("/vod/")]
        public string M6MainApp
        {
            get { return (string)this["M6MainApp"]; }
            set { this["M6MainApp"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("/vod/")]
        public string M6Application
        {
            get { return (string)this["M6Application"]; }
            set { this["M6Application"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool M6useApplication
        {
            // The settings base converts the default text False to a boolean, and the getter
            // unboxes it with a cast.
            get { return (bool)this["M6useApplication"]; }
            set { this["M6useApplication"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool M6usemediaserver
        {
            get { return (bool)this["M6usemediaserver"]; }
            set { this["M6usemediaserver"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool M6useswfVfy
        {
            get { return (bool)this["M6useswfVfy"]; }
            set { this["M6useswfVfy"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string M6swfVfy
        {
            get { return (string)this["M6swfVfy"]; }
            set { this["M6swfVfy"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("http://localhost:8080/FTV/")]
        public string FTVHomeUrl
        {
            get { return (string)this["FTVHomeUrl"]; }
            set { this["FTVHomeUrl"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("http://localhost:8080/FTV/contenu/")]
        public string FTVGetVideo
        {
            // The content id is appended as it stands, with no extension added.
            get { return (string)this["FTVGetVideo"]; }
            set { this["FTVGetVideo"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("http://localhost:8080/V17")]
        public string V17HomeUrl
        {
            // This value has no trailing slash, so readers add one, as in V17HomeUrl followed by
            // /config.xml.
            get { return (string)this["V17HomeUrl"]; }
            set { this["V17HomeUrl"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("http://localhost:8080/TF1/categories.xml")]
        public string TF1HomeUrl
        {
            get { return (string)this["TF1HomeUrl"]; }
            set { this["TF1HomeUrl"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("http://localhost:8080/TF1/")]
        public string TF1WatInterface
        {
            // Joined with a category Id and TF1GetUrlParam to name each category's video list: Id
            // 12 gives TF1WatInterface, then 12, then .xml.
            get { return (string)this["TF1WatInterface"]; }
            set { this["TF1WatInterface"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue(".xml")]
        public string TF1GetUrlParam
        {
            get { return (string)this["TF1GetUrlParam"]; }
            set { this["TF1GetUrlParam"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string TF1swfVfy
        {
            get { return (string)this["TF1swfVfy"]; }
            set { this["TF1swfVfy"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool TF1UseswfVfy
        {
            get { return (bool)this["TF1UseswfVfy"]; }
            set { this["TF1UseswfVfy"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("http://localhost:8080/Arte/")]
        public string ArteHomeUrl
        {
            get { return (string)this["ArteHomeUrl"]; }
            set { this["ArteHomeUrl"] = value; }
        }
    }
}
