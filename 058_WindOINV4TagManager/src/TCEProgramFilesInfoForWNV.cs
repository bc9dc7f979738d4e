using System;

namespace WindOINV4.TagManager
{
    public class TCEProgramFilesInfoForWNV
    {
        #region PRIVATE_VARIABLES
        private string hgProgramFileDisplayText;
        private string hgHostProgramFileDisplayText;
        private string controlFunctionText;
        private string controlDeviceText;
        private static TCEProgramFilesInfoForWNV instance;
        #endregion PRIVATE_VARIABLES

        #region CONSTRUCTOR

        private TCEProgramFilesInfoForWNV() { }
        #endregion CONSTRUCTOR

        #region PUBLIC_METHODS

        /// <summary>
        /// Reloads all four captions from the resource manager. Until this runs, the caption
        /// properties return null. Each call overwrites any values set through the property
        /// setters.
        /// </summary>
        public void InitalizeTCEProgramFileInformationAsPerProjectSettings(WindOINV3.CDC.eOIType currentOIType)
        {
            this.hgHostProgramFileDisplayText = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_HOST_50");
            // Models with control devices enabled get the FT2J display caption; all others get the
            // plain display-function caption. The choice follows the OI type held by
            // CurrentOITypeHelper at the time of the call.
            if (!WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
            {
                this.hgProgramFileDisplayText = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DISPLAY_FUNCTION_50");
            }
            else
            {
                this.hgProgramFileDisplayText = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FT2J_WNV_DISPLAY_FUNCTION_50");
            }
            this.controlFunctionText = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONTROL_FUNCTION_50");
            // Loaded even when the current model has no control devices, so the property always
            // holds text after initialization.
            this.controlDeviceText = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FT2J_WNV_CONTROL_DEVICE_50");

        }

        #endregion PUBLIC_METHODS

        #region PROPERTIES

        /// <summary>
        /// display name for  Control Display Function when OI is FT2i
        /// Control Device when OI is FT2j/FT2S
        /// Watch Window is for WNV
        /// </summary>
        public String HgProgramFileDisplayText
        {
            get { return this.hgProgramFileDisplayText; }
            set { this.hgProgramFileDisplayText = value; }
        }

        /// <summary>
        /// display name for  Host program when OI is FT2i
        /// Watch Window is for WNV
        /// </summary>
        public String HgHostProgramFileDisplayText
        {
            get { return this.hgHostProgramFileDisplayText; }
            set { this.hgHostProgramFileDisplayText = value; }
        }
        /// <summary>
        /// only used by WNV
        /// Control Function text
        /// </summary>
        public String ControlFunctionText
        {
            get { return this.controlFunctionText; }
            set { this.controlFunctionText = value; }
        }

        /// <summary>
        /// only used by WNV
        /// Control Device text
        /// </summary>
        public String ControlDeviceText
        {
            get { return this.controlDeviceText; }
            set { this.controlDeviceText = value; }
        }
        /// <summary>
        /// TCE section name from cmr file for PLC
        /// </summary>
        public String PLCSetionName
        {
            // Fixed section name, not localized and not dependent on initialization.
            get { return "PLCDEVICE"; }
        }

        /// <summary>
        /// TCE section name from cmr file for HG
        /// </summary>
        public String HGSectionName
        {
            get { return "PDDEVICE"; }
        }
        #endregion PROPERTIES

        #region SINGLETON_INSTANCE

        /// <summary>
        /// Gets the single instance of the class.
        /// </summary>
        /// <value>Single instance of the class</value>
        public static TCEProgramFilesInfoForWNV Instance
        {
            // The instance is created on first access. The private constructor makes this the only
            // instance, so all callers share the same captions.
            get
            {
                if (TCEProgramFilesInfoForWNV.instance == null)
                {
                    TCEProgramFilesInfoForWNV.instance = new TCEProgramFilesInfoForWNV();
                }
                return TCEProgramFilesInfoForWNV.instance;
            }
        }

        #endregion SINGLETON_INSTANCE
    }
}
