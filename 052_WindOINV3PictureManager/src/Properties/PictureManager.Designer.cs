namespace WindOINV3.PictureManager.Properties
{
    /// <summary>
    /// The picture manager's user settings: the import options chosen last.
    /// </summary>
    internal sealed partial class PictureManager : global::System.Configuration.ApplicationSettingsBase
    {
        private static PictureManager defaultInstance = ((PictureManager)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new PictureManager())));

        public static PictureManager Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ImportDithering
        {
            get { return ((bool)(this["ImportDithering"])); }
            set { this["ImportDithering"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ImportTransparentConversion
        {
            get { return ((bool)(this["ImportTransparentConversion"])); }
            set { this["ImportTransparentConversion"] = value; }
        }
    }
}
