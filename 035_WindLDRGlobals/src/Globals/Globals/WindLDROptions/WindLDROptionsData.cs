/*
 * Holds program-wide options in one lazily created object reached through Instance, while the
 * ladder and FBD preferences live in static fields that exist before and apart from that object.
 * The private constructor sets the start values, so every reader of Instance sees the same object
 * and the same defaults until a caller changes them.
 */
using System.Collections.Generic;
using System.Drawing;
using Globals.Globals.WindLDROptions;

namespace WindLDR.Globals.WindLDROptions
{
    /// <summary>
    /// The options of the program (WindLDR Options dialog and WINDLDR.ini), one instance for the
    /// program; the ladder and FBD display settings are shared as static members.
    /// </summary>
    public class WindLDROptionsData
    {
        /// <summary>
        /// Created on the first read of Instance; the private constructor keeps other code from
        /// making a second object.
        /// </summary>
        private static WindLDROptionsData instance;
        /// <summary>
        /// Static, so it exists without Instance and is shared by every reader of
        /// LadderPreferences; replacing it through the setter changes what all later readers get.
        /// </summary>
        private static LadderPreferences ladderPreferences = new LadderPreferences();
        private static FBDPreferences fbdPreferences = new FBDPreferences();

        private WindLDROptionsData()
        {
            SelectedLanguage = "English";
            StartupLanguage = "English";
            DefaultFileLocation = string.Empty;
            BackupFileLocation = string.Empty;
            ScreenTipStyle = string.Empty;
            ThemeColor = string.Empty;
            AutomaticFileSaveDuration = 10;
            EditPortNumber = 8080;
            SimulationPortNumber = 49000;
            // The QAT and command dictionaries start empty rather than null, so readers can
            // enumerate or add to them before any settings are loaded.
            SelectedQATItems = new Dictionary<string, Bitmap>();
            DefaultQATItems = new Dictionary<string, Bitmap>();
            CommandDetails = new Dictionary<string, Dictionary<string, Bitmap>>();
        }

        public static WindLDROptionsData Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WindLDROptionsData();
                }
                return instance;
            }
        }

        /// <summary>
        /// The getter never creates a new object; a null assigned here is handed back to later
        /// callers as is.
        /// </summary>
        public static LadderPreferences LadderPreferences
        {
            get { return ladderPreferences; }
            set { ladderPreferences = value; }
        }

        public static FBDPreferences FbdPreferences
        {
            get { return fbdPreferences; }
            set { fbdPreferences = value; }
        }

        public string SelectedLanguage { get; set; }

        public string StartupLanguage { get; set; }

        public bool IsLanguageChanged { get; set; }

        public bool LoadWNVResources { get; set; }

        public string DefaultFileLocation { get; set; }

        public string BackupFileLocation { get; set; }

        public bool AutomaticFileSave { get; set; }

        public int AutomaticFileSaveDuration { get; set; }

        public bool IsAutoSaveSettingsChanged { get; set; }

        public string ScreenTipStyle { get; set; }

        public string ThemeColor { get; set; }

        public bool PlaceQATBelowRibbon { get; set; }

        public Dictionary<string, Bitmap> SelectedQATItems { get; set; }

        public Dictionary<string, Bitmap> DefaultQATItems { get; set; }

        public Dictionary<string, Dictionary<string, Bitmap>> CommandDetails { get; set; }

        public bool IsTagNameColumnHidden { get; set; }

        public bool IsAutocommentimportSIDI { get; set; }

        public bool IsProjectOpenedUploaded { get; set; }

        public bool IsNewprojectCreated { get; set; }

        public bool IsPLCChange { get; set; }

        public int EditPortNumber { get; set; }

        public int SimulationPortNumber { get; set; }
    }
}
