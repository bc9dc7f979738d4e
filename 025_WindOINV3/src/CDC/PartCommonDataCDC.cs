using System;
using System.Linq;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.MultiOIType;
using GartaVan.NV4Device;


namespace WindOINV3.CDC
{
    /// <summary>
    /// <para>This class has all the data that is specific to the Part Common Data
    /// and the functionality needed to manipulate these values.</para>
    /// </summary>
    [Serializable]
    public class PartCommonDataCDC : PartLabelCDC
    {

        #region NumericalCharacterInputFormatPageStruct
        /// <summary>
        /// This struct holds the values of all the controls in NumericalCharacterInput-FormatPage with 
        /// respect to every control object. It contains color properties,checkbox properties
        /// and group properties.
        /// </summary>
        [Serializable]
        public struct NumericalCharacterInputFormatPageStruct
        {
            /// <summary>Properties are set through the following members</summary>
            public Color clrDisplayMode;
            public Color clrEntryMode;
            public eCheckState eReverse;
            public eKeyPadLocationType eLocationType;
            public byte byCharacterInputFontType;
            public byte byNumericalInputFontType;
            public eCheckState eChangeFontWithDevice;
            public string sTriggerDevice;
            public eCheckState eCheckDisplayForPasswd;

            /// <summary>
            /// Specifies the Trigger Device 
            /// </summary>
            [WNVDevice("Support Device")]
            public string TriggerDevice
            {
                get { return sTriggerDevice; }
                set { sTriggerDevice = value; }
            }

            /// <summary>
            /// This Constructor is called inside NumericalCharacterInputFormatPage 
            /// for initializing all the attributes
            /// </summary>
            /// <param name="test">tells whether to initialize or not</param>
            public NumericalCharacterInputFormatPageStruct(bool test)
            {
                clrDisplayMode = Color.Black;
                clrEntryMode = Color.White;
                if (CurrentOITypeHelper.Instance.CurrentOIType != null && !string.IsNullOrEmpty(CurrentOITypeHelper.Instance.CurrentOIType.CurrentModel))
                {
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                    {
                        clrDisplayMode = Color.Black;
                        clrEntryMode = Color.Blue;
                    }
                    else
                    {
                        clrDisplayMode = Color.Black;
                        clrEntryMode = ColorConstants.GREY_COLOR;
                    }
                }
                eReverse = eCheckState.E_CHECKED;
                eLocationType = eKeyPadLocationType.E_KPD_STANDARD;
                byCharacterInputFontType = 1;
                byNumericalInputFontType = 1;
                eChangeFontWithDevice = eCheckState.E_UNCHECKED;
                sTriggerDevice = string.Empty;
                eCheckDisplayForPasswd = eCheckState.E_UNCHECKED;
            }

            /// <summary>
            /// Validates the trigger device address.
            /// </summary>
            /// <param name="validateInfo">Validate information object that holds the device address max value and HMI number.</param>
            public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
            {
                // Because this is a struct, the cleared sTriggerDevice only sticks when the method
                // is called on the stored field, not on a copy returned by the
                // StNumericalCharacterInputFormatPageStruct property.
                Helper.CheckAndRemoveDeviceAddress(ref sTriggerDevice, "WORD_R_RW", validateInfo, false);
            }
        }
        #endregion //NumericalKeyboard_FormatPage         

        #region NumericalCharacterInputGeneralPageStruct
        /// <summary>
        /// This struct holds the values of all the controls in NumericalInput-GeneralPage with 
        /// respect to every control object. It contains color properties,checkbox properties
        /// and group properties.
        /// </summary>
        [Serializable]
        public struct NumericalCharacterInputGeneralPageStruct
        {
            public eCheckState eAlwaysEntryMode;
            public eCheckState eFocusIsMovedByENTButton;
            public eCheckState eUpdateDisplayByENTButton;
            public eCheckState eAdjustLocationAutomatically;

            /// <summary>
            /// This Constructor is called inside NumericalInputGeneralPage 
            /// for initializing all the attributes
            /// </summary>
            /// <param name="test">tells whether to initialize or not</param>
            public NumericalCharacterInputGeneralPageStruct(bool test)
            {
                eAlwaysEntryMode = eCheckState.E_UNCHECKED;
                eFocusIsMovedByENTButton = eCheckState.E_UNCHECKED;
                eUpdateDisplayByENTButton = eCheckState.E_CHECKED;
                eAdjustLocationAutomatically = eCheckState.E_CHECKED;
            }
        }
        #endregion //NumericalCharacterInputGeneralPage

        #region "Class Members"

        #region "External constants / Enumerations"
        #endregion
        #region "Constants"
        #endregion
        #region "Member variables"

        /// <summary>
        /// Flag that tells whether using text manager is done or not.
        /// </summary>
        private byte byUseTextManager;

        /// <summary>
        /// Flag that tells whether to align depending on length of variable
        /// </summary>
        private eCheckState eAlignTextDependingOnLengthOfVariableMessage;

        /// <summary>
        /// Stores the text color
        /// </summary>
        private Color clrTextColor;

        /// <summary>
        /// Struct tells properties of NumericalCharacterInputFormatPage
        /// </summary>
        private NumericalCharacterInputFormatPageStruct stNumericalCharacterInputFormatPageStruct;

        /// <summary>
        /// Struct tells properties of NumericalCharacterInputGeneralPage
        /// </summary>
        private NumericalCharacterInputGeneralPageStruct stNumericalCharacterInputGeneralPageStruct;

        #region "CommonDataOverStruct"
        #endregion

        /// <summary>
        /// Structure of CommonDataOverStruct
        /// </summary>
        [Serializable]
        public struct CommonDataOverStruct
        {
            /// <summary>
            /// @FS:WIND_FS_PRC_DESC_023 TO 6.artifact.1
            /// Indicates the Minimum and Maximum Check Box Selected or Not
            /// </summary>
            public eCheckState eMin, eMax;

            /// <summary>
            /// Indicates whether interlocked blinking need to be done or not.
            /// </summary>
            public eCheckState eBlink;

            /// <summary>
            /// @FS:WIND_FS_PRC_DESC_023 TO 6.issue.1
            /// Indicates Report Check Box is Selected or not
            /// </summary>
            public eCheckState eReport;

            /// <summary>Min and Max Values.
            /// @FS:WIND_FS_PRC_DESC_023 TO 6.artifact.3,6.artifact.13
            /// </summary>
            public double dMin, dMax;

            /// @FS:WIND_FS_PRC_DESC_023 TO 6.proc.8
            /// Report Device Number.
            public ulong iReportDevice;

            /// <summary>
            /// @FS:WIND_FS_PRC_DESC_023 TO 6.artifact.11
            /// Radio Button Selection – Value or Device.
            /// </summary>
            public eMinMaxMode eMinMaxMode;
            /// <summary>
            /// @FS:WIND_FS_PRC_DESC_023 TO 6.artifact.8
            /// Radio Button Value is Selected,
            /// then respective Device Numbers need to be stored
            /// </summary>
            public ulong iMinDevice, iMaxDevice;

            /// <summary>
            /// Specifies the Maximum Device
            /// </summary>
            private string maxDevice;

            /// <summary>
            /// Specifies the Minimum Device
            /// </summary>
            public string minDevice;

            /// <summary>
            /// Specifies the Report Device as string
            /// </summary>
            public string reportDevice;

            /// <summary>
            /// Specifies the Maximum Device as string
            /// </summary>
            [WNVDevice("Support Device")]
            public string MaxDevice
            {
                get { return maxDevice; }
                set { maxDevice = value; }
            }

            /// <summary>
            /// Specifies the Minimum Device as string
            /// </summary>
            [WNVDevice("Support Device")]
            public string MinDevice
            {
                get { return minDevice; }
                set { minDevice = value; }
            }

            /// <summary>
            /// Specifies the Report Device as string
            /// </summary>
            [WNVDevice("Support Device", "BIT_RW")]
            public string ReportDevice
            {
                get { return reportDevice; }
                set { reportDevice = value; }
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="test">true or false</param>
            public CommonDataOverStruct(bool test)
            {
                eMin = eCheckState.E_UNCHECKED;
                eMax = eCheckState.E_UNCHECKED;
                eBlink = eCheckState.E_UNCHECKED;
                eReport = eCheckState.E_UNCHECKED;
                dMin = 0;
                dMax = 100;
                iReportDevice = 0;
                eMinMaxMode = eMinMaxMode.E_VALUE_MINMAX;
                iMinDevice = 0;
                iMaxDevice = 0;
                maxDevice = string.Empty;
                minDevice = string.Empty;
                reportDevice = string.Empty;

            }

            /// <summary>
            /// Validates the min, max and report device addresses.
            /// </summary>
            /// <param name="validateInfo">Validate information object that holds the device address max value and HMI number.</param>
            public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
            {
                // These calls work on the fields of this struct value through ref. They only take
                // effect when the method is called on the stored field (for example
                // commonDataOverStruct.ValidateDeviceAddress(...)). Called through the
                // ObjCommomDataOverStruct getter, it would clean a temporary copy, and the change
                // would be lost. Max and min are checked as word devices and the report device as
                // a bit device, which matches the ReportDevice attribute.
                Helper.CheckAndRemoveDeviceAddress(ref maxDevice, "WORD_R_RW", validateInfo, false);
                Helper.CheckAndRemoveDeviceAddress(ref minDevice, "WORD_R_RW", validateInfo, false);
                Helper.CheckAndRemoveDeviceAddress(ref reportDevice, "BIT_RW", validateInfo, false);
            }
        }

        /// <summary>Instance of CommonOverData</summary>
        public CommonDataOverStruct commonDataOverStruct;

        #region "Property"

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 TO 6.external.1
        /// </summary>
        private eDisplayType eDisplayType;

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 TO 6.artifact.3
        /// </summary>
        private eDataType eDataType;

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 TO 6.external.5
        /// </summary>
        private eAlarmDisplayType eAlarmDisplayType;

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 TO 6.artifact.13
        /// </summary>
        private eCheckState checkChangeColor;

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 TO 6.issue.6
        /// </summary>
        private eCheckState checkSpecifyColor;

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 TO 6.issue.4
        /// </summary>
        private string device1;

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 TO 6.issue.5
        /// </summary>
        private Color textColor2,plateColor1;
        
        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 TO 6.issue.7
        /// </summary>
        private eCheckState checkSpecifyColorByDevice;

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 TO 6.issue.8
        /// </summary>
        private string device2;

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 TO 6.issue.6
        /// </summary>
        private eCheckState checkBlink;

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 TO 6.issue.9
        /// </summary>
        private string device3;

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 TO 6.issue.10
        /// </summary>
        private Color textColor3, plateColor2;

       #endregion
        #endregion
        #region "Events, Delegates, and Enumerations"
        #endregion
        #region "Accessor methods"
        /// <summary>
        /// This property is used to get and set Use Text Manager
        /// </summary>
        public byte UseTextManager
        {
            get
            {
                return byUseTextManager;
            }
            set
            {
                byUseTextManager = value;
            }
        }

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 FS 6.external.1
        /// Display Type - Pass or Fail.
        /// </summary>
        public eDisplayType DisplayType
        {
            get { return this.eDisplayType; }
            set { this.eDisplayType = value; }
        }

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 FS 12.external.5
        /// This Property is used by parts(DateTime) having bufferAlarm
        /// </summary>
        public eAlarmDisplayType AlarmDisplayType
        {
            get { return this.eAlarmDisplayType; }
            set { this.eAlarmDisplayType = value; }
        }

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 FS 6.artifact.3
        /// Data Type - Pass/Fail because based on this threshold value/device should be shown.
        /// </summary>
        public eDataType DataType
        {
            get
            {
                return this.eDataType;
            }
            set
            {
                this.eDataType = value;
            }
        }

        public eCheckState AlignTextDependingOnLengthOfVariableMessage
        {
            get
            {
                return eAlignTextDependingOnLengthOfVariableMessage;
            }
            set
            {
                eAlignTextDependingOnLengthOfVariableMessage = value;
            }
        }

        /// <summary>
        /// This property is used to get and set Text Color
        /// </summary>
        public Color TextColor
        {
            get
            {
                return clrTextColor;
            }
            set
            {
                clrTextColor = value;
            }
        }

        /// <summary>
        /// This property is used to pass the struct members of NumericalCharInputFormatPageStruct 
        /// from Accessor to mutator
        /// </summary>
        [WNVDevice("Struct")]
        public NumericalCharacterInputFormatPageStruct StNumericalCharacterInputFormatPageStruct
        {
            get
            {
                return stNumericalCharacterInputFormatPageStruct;
            }
            set
            {

                stNumericalCharacterInputFormatPageStruct = value;
            }
        }

        /// <summary>
        /// This property is used to pass the struct members of NumericalCharInputGeneralPageStruct 
        /// from accessor to mutator
        /// </summary>
        public NumericalCharacterInputGeneralPageStruct StNumericalCharacterInputGeneralPageStruct
        {
            get
            {
                return stNumericalCharacterInputGeneralPageStruct;
            }
            set
            {

                stNumericalCharacterInputGeneralPageStruct = value;
            }
        }

        #region "CommonOverDataStructAccessorMehtod"

        /// <summary>
        /// This property is member of PartCommonDataCDC class which holds values of all controls for
        /// missing parameters like min/max,checkboxes and group boxes
        /// </summary>
        [WNVDevice("Struct")]
        public CommonDataOverStruct ObjCommomDataOverStruct
        {
            /// <summary>
            /// Returns struct to accessor ,which returns struct to PartCommonDataDialog as accessor returns at accessoryfunction
            /// and mutator at PartCommonData CDC
            /// </summary>
            get
            {
                return commonDataOverStruct;
            }
            /// <summary>
            /// Takes the struct after filling struct values and fills with CommonOverData.
            /// It later passes struct to mutator.
            /// </summary>
            set
            {
                commonDataOverStruct = value;

            }
        }

        #endregion
        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 FS 6.artifact.13
        /// This property tells whether to change color or not
        /// .True indicates TextColor2 is used
        /// </summary>
        public eCheckState CheckChangeColor
        {
            get { return checkChangeColor; }
            set { checkChangeColor = value; }
        }

        /// <summary>
        /// Specifies the Device1 as string
        /// </summary>
        [WNVDevice("Support Device")]
        public string Device1
        {
            get { return device1; }
            set { device1 = value; }
        }

        public Color TextColor2
        {
            get { return textColor2; }
            set { textColor2 = value; }
        }

        public Color PlateColor1
        {
            get { return plateColor1; }
            set { plateColor1 = value; }
        }

        /// <summary>
        /// @FS:WIND_FS_PRC_DESC_023 FS 6.external.2 
        /// True indicates to specify color when device on 
        /// </summary>
        public eCheckState CheckSpecifyColor
        {
            get { return checkSpecifyColor; }
            set { checkSpecifyColor = value; }
        }

        /// <summary>
        ///A bit device will be given for enabling disabling interlocked blinking for color.
        ///True indicates to Specify the device 
        /// </summary>
        public eCheckState CheckSpecifyColorByDevice
        {
            get { return checkSpecifyColorByDevice; }
            set { checkSpecifyColorByDevice = value; }
        }

        /// <summary>
        /// Specifies the Device2 as string
        /// </summary>
        [WNVDevice("Support Device")]
        public string Device2
        {
            get { return device2; }
            set { device2 = value; }
        }

        public eCheckState CheckBlink
        {
            get { return checkBlink; }
            set { checkBlink = value; }
        }
        /// <summary>
        /// Specifies the Device3 as string
        /// </summary>
        [WNVDevice("Support Device")]
        public string Device3
        {
            get { return device3; }
            set { device3 = value; }
        }

        public Color TextColor3
        {
            get { return textColor3; }
            set { textColor3 = value; }
        }

        public Color PlateColor2
        {
            get { return plateColor2; }
            set { plateColor2 = value; }
        }

        #endregion
        #region Contructors and Destructors
        public PartCommonDataCDC()
            : base()
        {

            #region Initializing Accessors

            ActionMode = eActionMode.E_SET;
            // The alignment check starts on, and the specify-colour check further down also starts
            // on. All the other checks start off.
            AlignTextDependingOnLengthOfVariableMessage = eCheckState.E_CHECKED;
            UseTextBrowser = eCheckState.E_UNCHECKED;
            TextColor = Color.Black;
            // Each struct is built through its bool constructor so that its defaults apply; a bare
            // default(...) value would leave every field zeroed or null.
            stNumericalCharacterInputFormatPageStruct = new NumericalCharacterInputFormatPageStruct(false);
            stNumericalCharacterInputGeneralPageStruct = new NumericalCharacterInputGeneralPageStruct(false);
            commonDataOverStruct = new CommonDataOverStruct(false);
            this.checkChangeColor = eCheckState.E_UNCHECKED;
            this.checkSpecifyColor = eCheckState.E_CHECKED;
            this.device1 = string.Empty;            
            this.checkSpecifyColorByDevice = eCheckState.E_UNCHECKED;
            this.device2 = string.Empty;
            this.checkBlink = eCheckState.E_UNCHECKED;
            this.device3 = string.Empty;
            
            // The default text and plate colours are set only when an OI type with a non-empty
            // model exists. Otherwise TextColor2, PlateColor1, TextColor3 and PlateColor2 stay at
            // default(Color), which is Color.Empty.
            if (CurrentOITypeHelper.Instance.CurrentOIType != null)
            {
                if (!string.IsNullOrEmpty(CurrentOITypeHelper.Instance.CurrentOIType.CurrentModel))
                {
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                    {
                        this.SetDefaultColorValuesForColorOI();
                    }
                    else
                    {
                        this.SetDefaultColorValuesForMonochromeOI();
                    }
                }
            }
            #endregion
        }

        /// <summary>Copy Constructor</summary>
        /// <param name="objPartCommonDataCDC">PartCommonDataCDC object</param>
        public PartCommonDataCDC(PartCommonDataCDC objPartCommonDataCDC)
            : base(objPartCommonDataCDC)
        {
            this.UseTextBrowser = objPartCommonDataCDC.UseTextBrowser;
            this.byUseTextManager = objPartCommonDataCDC.byUseTextManager;
            this.AlignTextDependingOnLengthOfVariableMessage = objPartCommonDataCDC.AlignTextDependingOnLengthOfVariableMessage;
            this.TextColor = objPartCommonDataCDC.TextColor;
            // The three page structs are copied by value. Their only reference members are
            // strings, so the copy and the source do not share any state that can be changed.
            this.stNumericalCharacterInputFormatPageStruct = objPartCommonDataCDC.stNumericalCharacterInputFormatPageStruct;
            this.stNumericalCharacterInputGeneralPageStruct = objPartCommonDataCDC.stNumericalCharacterInputGeneralPageStruct;
            this.commonDataOverStruct = objPartCommonDataCDC.commonDataOverStruct;
            this.DisplayType = objPartCommonDataCDC.DisplayType;
            this.DataType = objPartCommonDataCDC.DataType;
            this.AlarmDisplayType = objPartCommonDataCDC.AlarmDisplayType;
            this.checkChangeColor = objPartCommonDataCDC.checkChangeColor;
            this.checkSpecifyColor = objPartCommonDataCDC.checkSpecifyColor;
            this.device1 = objPartCommonDataCDC.device1;
            this.textColor2 = objPartCommonDataCDC.textColor2;
            this.plateColor1 = objPartCommonDataCDC.plateColor1;
            this.checkSpecifyColorByDevice = objPartCommonDataCDC.checkSpecifyColorByDevice;
            this.device2 = objPartCommonDataCDC.device2;
            this.checkBlink = objPartCommonDataCDC.checkBlink;
            this.device3 = objPartCommonDataCDC.device3;
            this.textColor3 = objPartCommonDataCDC.textColor3;
            this.plateColor2 = objPartCommonDataCDC.plateColor2;
        }

        /// <summary>
        /// This function sets the default values of text and plate colors of color 
        /// operator interface.
        /// </summary>
        private void SetDefaultColorValuesForColorOI()
        {
            this.textColor2 = Color.Red;
            this.plateColor1 = Color.Yellow;
            this.textColor3 = Color.White;
            this.plateColor2 = Color.Black;
        }

        /// <summary>
        /// This function sets the default values of text and plate colors of monochrome 
        /// operator interface.
        /// </summary>
        private void SetDefaultColorValuesForMonochromeOI()
        {
            this.textColor2 = ColorConstants.GREY_COLOR;
            // The hex string is parsed to an ARGB int with alpha FF, giving an opaque colour with
            // red, green and blue each 0x44. Because the top bit is set, int.Parse with HexNumber
            // returns a negative int, which is what FromArgb expects for this value.
            this.plateColor1 = Color.FromArgb(int.Parse("FF444444", System.Globalization.NumberStyles.HexNumber));
            this.textColor3 = Color.White;
            this.plateColor2 = Color.Black;
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Clone() function which clones the object.
        /// </summary>
        /// <returns>Returns cloned object</returns>
        public override object Clone()
        {
            return new PartCommonDataCDC(this);
        }

        /// <summary>
        /// Validates the device addresses for the part common data.
        /// </summary>
        /// <param name="validateInfo">Validate information object that holds the device address max value and HMI number.</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The base devices are validated first. Device1 and Device3 are then checked as bit
            // devices, and Device2 as a word device. Each string is passed by ref, so the helper
            // can change or empty it directly.
            base.ValidateDeviceAddress(validateInfo);
            Helper.CheckAndRemoveDeviceAddress(ref device1, "BIT_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref device2, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref device3, "BIT_R_RW", validateInfo, false);
        }
        #endregion
        #endregion
    }
}
