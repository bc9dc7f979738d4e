using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.Globals.ResourceManagement;
using GartaVan.NV4Device;
using System.Drawing;
using WindOINV3.Common.CommonInterface;

namespace WindOINV3.CDC
{
    /// <summary>
    /// @Trace: WIND_SPEC_PRG_DESC_026 TO State.10
    /// <para>
    /// This class has all the data that is specific to the Multi state lamp part CDC and the
    /// functionality needed to manipulate these values.
    /// </para>
    /// </summary>
    [Serializable]
    public class MultiStateLampCDC : PartLabelCDC
    {
        #region "Class Members"

        #region "External constants / Enumerations"
        #endregion
        #region "Constants"
        #endregion
        #region "Member variables"
        #region Specific to MultiStateLampCDC

        /// @FS:WIND_FS_PRG_DESC_026 TO State.15
        /// <summary>This field represents the current state index</summary>
        private int m_iActiveStateIndex;

        /// @FS:WIND_FS_PRG_DESC_026 TO State.17
        /// <summary>This field represents the trigger device ID used by the multi state lamp.</summary>
        private ulong m_dwTriggerDeviceID;

        /// <summary>Specifies the trigger device as a string</summary>
        private string m_STriggerDeviceID;

        /// @FS:WIND_FS_PRG_DESC_026 TO State.1
        /// <summary>This field represents the number of states defined by the user.</summary>
        private short m_nNoofStates;

        /// @FS:WIND_FS_PRG_DESC_026 TO State.3
        /// <summary>This field represents the switching method used by the user.</summary>
        private eSwitchingMethod m_eSwitchingMethod;

        /// @FS:WIND_FS_PRG_DESC_026 TO State.7
        /// <summary>This flag specifies if the user has chosen copy to next active state option.</summary>
        private eCheckState m_eCopyToNextStateCheck;

        /// <summary>This flag specifies that the windows font for the multistate part has changed or not</summary>
        private bool m_bWinFontChanged;
        /// <summary>
        /// This field holds the same type of as in the private lib cdc has but we have overall structure
        /// here in OI CDC also as the information will be changed by user.
        /// </summary>
        private List<STATEDATA_STRUCT> m_StateDataArray;

        /// <summary>
        /// This list is used to hold the library pathes of each state  read from user made *.wpl files.
        /// </summary>
        private List<string> m_StateLibPath;
        #endregion
        #endregion
        #region "Events, Delegates, and Enumerations"
        #endregion
        #region "Accessor methods"
        #region Specific to MultiStateLampCDC
       
        /// <summary>
        /// @FS:WIND_FS_PRG_DESC_026 FS State.15
        /// <para>This property gets or sets the current state index</para><para>Trace: <trace>WIND_SPEC_PRG_DESC_026 TO</trace></para>
        /// </summary>
        public int ActiveStateIndex
        {
            get { return m_iActiveStateIndex; }
            set { m_iActiveStateIndex = value; }
        }

        /// <summary>
        /// @FS:WIND_FS_PRG_DESC_026 FS State.17
        /// <para>This property gets or sets the Trigger Device ID</para><para>Trace: <trace>WIND_SPEC_PRG_DESC_026 TO</trace></para>
        /// </summary>
        public ulong TriggerDeviceID
        {
            get { return m_dwTriggerDeviceID; }
            set { m_dwTriggerDeviceID = value; }
        }

        /// <summary>
        /// @FS:WIND_FS_PRG_DESC_026 FS State.17
        /// <para>This property gets or sets the Trigger Device ID</para><para>Trace: <trace>WIND_SPEC_PRG_DESC_026 TO</trace></para>
        /// </summary>
        [WNVDevice("Support Device")]
        public string STriggerDeviceID
        {
            get { return m_STriggerDeviceID; }
            set { m_STriggerDeviceID = value; }
        }

        /// <summary>
        /// @FS:WIND_FS_PRG_DESC_026 FS State.1
        /// <para>This property gets or sets the total number of states</para><para>Trace: <trace>WIND_SPEC_PRG_DESC_026 TO</trace></para>
        /// </summary>
        public short NoofStates
        {
            get { return m_nNoofStates; }
            set { m_nNoofStates = value; }
        }

        /// @FS:WIND_FS_PRG_DESC_026 FS State.3
        /// <summary>This property gets or sets the switching method</summary>
        public eSwitchingMethod SwitchingMethod
        {
            get { return m_eSwitchingMethod; }
            set { m_eSwitchingMethod = value; }
        }

        /// <summary>
        /// @FS:WIND_FS_PRG_DESC_026 FS State.7
        /// <para>This property gets or sets the check condition for copy current state settings to next state</para><para>Trace: <trace>WIND_SPEC_PRG_DESC_026 TO</trace></para>
        /// </summary>
        public eCheckState CopyToNextStateCheck
        {
            get { return m_eCopyToNextStateCheck; }
            set { m_eCopyToNextStateCheck = value; }
        }

        /// <summary> This property gets or sets the flag to specify that the user has changed the windows font for the multistae part</summary>
        public bool WinFontChanged
        {
            get { return m_bWinFontChanged; }
            set { m_bWinFontChanged = value; }
        }

        /// <summary>
        /// This property gets or sets the state data information
        /// </summary>
        public List<STATEDATA_STRUCT> StateDataArray
        {
            get { return m_StateDataArray; }
            set { m_StateDataArray = value; }
        }

        /// <summary>
        /// This property gets or sets the library paths of the states
        /// </summary>
        public List<string> StateLibPath
        {
            get { return m_StateLibPath; }
            set { m_StateLibPath = value; }
        }
        #endregion
        #endregion
        #region Contructors and Destructors
        /// <summary>
        /// Standard constructor
        /// </summary>
        public MultiStateLampCDC():base()
        {
            // The parameterless constructor passes an empty model. Every default state is then
            // built with the bool overload, with a blank font and an empty foreground colour,
            // before the first entry's colours are overwritten below.
            InitAttributes(string.Empty);
        }

        /// <summary>
        /// Current model based constructor
        /// </summary>
        /// <param name="currentModel">Current type string</param>
        public MultiStateLampCDC(string currentModel) : base()
        {
            InitAttributes(currentModel);
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="a_MultiStateLampCDC">Multi state lamp CDC object</param>
        public MultiStateLampCDC(MultiStateLampCDC a_MultiStateLampCDC)
            : base((PartLabelCDC)a_MultiStateLampCDC)
        {
            TriggerDeviceID = a_MultiStateLampCDC.TriggerDeviceID;
            STriggerDeviceID = a_MultiStateLampCDC.STriggerDeviceID;
            NoofStates = a_MultiStateLampCDC.NoofStates;
            SwitchingMethod = a_MultiStateLampCDC.SwitchingMethod;
            ActiveStateIndex = a_MultiStateLampCDC.ActiveStateIndex;
            CopyToNextStateCheck = a_MultiStateLampCDC.CopyToNextStateCheck;
            WinFontChanged = a_MultiStateLampCDC.WinFontChanged;

            // If the source has no state list, this copy keeps a null StateDataArray. The copy
            // constructor does not call InitAttributes, so no default states are created here.
            // Every entry goes through the STATEDATA_STRUCT copy constructor so that each copy
            // gets its own LOGFONT.
            if (a_MultiStateLampCDC.StateDataArray != null)
            {
                StateDataArray = new List<STATEDATA_STRUCT>();
                for (int i = 0; i < a_MultiStateLampCDC.StateDataArray.Count; i++)
                {
                    StateDataArray.Add(new STATEDATA_STRUCT(a_MultiStateLampCDC.StateDataArray[i]));
                }
            }

            // Unlike StateDataArray, the library path list is always created, even when the
            // source's list is null. The strings themselves are shared, which is harmless because
            // strings are immutable.
            m_StateLibPath = new List<string>();
            if (a_MultiStateLampCDC.m_StateLibPath != null)
            {
                for (int i = 0; i < a_MultiStateLampCDC.m_StateLibPath.Count; i++)
                {
                    m_StateLibPath.Add(a_MultiStateLampCDC.m_StateLibPath[i]);
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Initializes class members
        /// </summary>
        /// <param name="currentModel">Current Oi type</param>
        private void InitAttributes(string currentModel)
        {
            #region Specific to MultiStateLampCDC

            /// <summary> Initialize the device type name </summary>
            partName = "MultiLamp";

            /// <summary> Initialize the Entity type </summary>
            EntityType = eEntityType.E_MULTISTATE_LAMP;

            /// @FS:WIND_FS_PRG_DESC_026 TO State.17
            /// <summary>This field represents the trigger device id used by the multi state lamp.</summary>
            m_dwTriggerDeviceID = 0;

            /// <summary>Specifies the Trigger Device ID as string</summary>
            m_STriggerDeviceID = string.Empty;

            /// @FS:WIND_FS_PRG_DESC_026 TO State.1
            /// <summary>This field represents the total number of states.</summary>
            m_nNoofStates = 1;

            /// @FS:WIND_FS_PRG_DESC_026 TO State.3
            /// <summary>This field represents the switching method used by the user.</summary>
            m_eSwitchingMethod = eSwitchingMethod.E_VALUE;

            /// @FS:WIND_FS_PRG_DESC_026 TO State.15
            /// <summary>This field represents the current state index</summary>
            m_iActiveStateIndex = 1;

            /// <summary>The lamp is drawn at the editor's state 0 (entry 1), as the state box starts,
            /// until the box sets another state.</summary>
            ChangeState = 0;

            /// @FS:WIND_FS_PRG_DESC_026 TO State.7
            /// <summary>This field represents copy to next active state option flag.</summary>
            m_eCopyToNextStateCheck = eCheckState.E_UNCHECKED;
            /// <summary>This field holds the flag that identifies the multistae part windows
            /// font changed or not</summary>
            m_bWinFontChanged = false;

            /// <summary>
            /// Changed to hold the state data information.
            /// </summary>
            STATEDATA_STRUCT data;

            /// <summary>Specifies that the state settings colors used for state 1</summary>
            if (string.IsNullOrEmpty(currentModel))
            {
                data = new STATEDATA_STRUCT(true);
            }
            else
            {
                data = new STATEDATA_STRUCT(currentModel);
            }
            data.FgColor = ColorTranslator.FromHtml("#CCCCCC");
            data.BgColor = ColorTranslator.FromHtml("#666666");
            data.Pattern = ePattern.E_CENTER_TO_SIDE;

            // Two state entries are created here, while m_nNoofStates above is set to 1. Code that
            // reads the count and code that walks the list can therefore see different totals.
            m_StateDataArray = new List<STATEDATA_STRUCT>();
            m_StateDataArray.Add(data);

            /// <summary>Specifies that the state settings colors used for state 2</summary>
            if (string.IsNullOrEmpty(currentModel))
            {
                data = new STATEDATA_STRUCT(true);
            }
            else
            {
                data = new STATEDATA_STRUCT(currentModel);
            }
            // The second entry starts with a fixed image ID and name. The first entry keeps the
            // default image from the constructor.
            data.ImageID = 1802;
            data.ImageName = "L0001";
            data.FgColor = ColorTranslator.FromHtml("#CCCCCC");
            data.BgColor = ColorTranslator.FromHtml("#666666");
            data.Pattern = ePattern.E_CENTER_TO_SIDE;
            m_StateDataArray.Add(data);
            // StateLibPath gets one empty path per state entry, so that the two lists can be
            // indexed in parallel. Add or remove entries in both lists together.
            m_StateLibPath = new List<string>();

            for (int i = 0; i < m_StateDataArray.Count; i++)
            {
                m_StateLibPath.Add(string.Empty);
            }
            #endregion
        }
        /// @trace #WIND_SPEC_CONFIG_025 #WIND_SPEC_PRG-CC_076 #WIND_SPEC_PRG_CC_72
        public override List<string> GetCrossReferenceInformation()
        {
            List<string> lstDevice = new List<string>();
            // The new list made on the line above is thrown away; the result is the base list with
            // two entries appended. The trigger device and the reference/trigger device are added
            // even when they are empty strings, so callers may receive empty entries.
            lstDevice = base.GetCrossReferenceInformation();
            lstDevice.Add(STriggerDeviceID);
            lstDevice.Add(this.SReferenceOrTriggerDevice);

            return lstDevice;
        }

        /// <summary>
        /// Validates the device address for the multistate lamp.
        /// </summary>
        /// <param name="validateInfo">Validate information object that holds the device address max value and HMI number.</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The base part's devices are validated first, then the trigger device. The trigger
            // string is passed by ref, so the helper can replace or clear it in place. It is
            // checked as a word device that can be read, or read and written.
            base.ValidateDeviceAddress(validateInfo);
            Helper.CheckAndRemoveDeviceAddress(ref m_STriggerDeviceID, "WORD_R_RW", validateInfo, false);
        }

        /// <summary>
        /// Returns a clone of this object.
        /// </summary>
        /// <returns>Clone of this object wrapped in an object reference.</returns>
        public override object Clone()
        {
            // The clone goes through the copy constructor, so its state list and fonts are
            // separate from this object's. If this object's StateDataArray is null, the clone's is
            // null too.
            return new MultiStateLampCDC(this);
        }

        /// <summary>
        /// Returns the multistate message list.
        /// </summary>
        /// <returns>Multistate message list.</returns>
        public override List<string> GetMultiStateMessageList()
        {
            List<string> textStringList = new List<string>();
          
            // One entry is produced per state, in state order, so index i in the result belongs to
            // state i of StateDataArray.
            foreach (STATEDATA_STRUCT stateData in StateDataArray)
            {
                textStringList.Add(stateData.TextString);
            }

            return textStringList;
        }

        /// <summary>
        /// Returns the multistate text ID list.
        /// </summary>
        /// <returns>Multistate text ID list.</returns>
        public override List<int> GetMultiStateTextIDList()
        {
            List<int> textIDList = new List<int>();

            foreach (STATEDATA_STRUCT stateData in StateDataArray)
            {
                // TextID is a ulong. The cast runs in the default unchecked context, so only the
                // low 32 bits survive; an ID above int.MaxValue would come out negative or
                // wrapped.
                textIDList.Add((int)stateData.TextID);
            }
            return textIDList;
        }

        /// <summary>
        /// Calculates the maximum Windows font text size over all states.
        /// </summary>
        public override void CalculateMultiStateWindowsFontTotalSize(float scaleZoom, ref int maxWidth, ref int maxHeight, bool isPartLib = false)
        {
            Size textSize = new Size();
            foreach (STATEDATA_STRUCT stateData in StateDataArray)
            {
                //Calculate text size
                int stateDataCharacterSet;
                // If a state has no font data, character set 0 is used to choose the Windows
                // encoding.
                if (stateData.FontData != null)
                {
                    stateDataCharacterSet = stateData.FontData.lfCharSet;
                }
                else
                {
                    stateDataCharacterSet = 0;
                }
                System.Text.Encoding selectedEncoding = Helper.GetWindowsEncoding(stateDataCharacterSet, isPartLib);
                // A state with a null or empty TextString adds no size at all. When every state is
                // empty, maxWidth and maxHeight come back unchanged.
                if (!string.IsNullOrEmpty(stateData.TextString))
                {
                    string[] stateTextMessage = Helper.GetLineArray(stateData.TextString);
                    stateTextMessage = Helper.ToGetEncodedTextForWindows(stateTextMessage, selectedEncoding);
                    LOGFONT textLogFont = new LOGFONT(stateData.FontData);
                    // The font size is scaled first and then truncated to an int before it is
                    // converted to a LOGFONT height. For example, size 12 at zoom 1.5 gives 18,
                    // and size 9 at zoom 1.25 gives 11 (11.25 truncated).
                    textLogFont.lfHeight = GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.GetWindowsLogFontHeightBySize((int)(stateData.FontSize * scaleZoom));
                    textLogFont = Helper.GetCurrentSelectedFontSettings(textLogFont);
                    // CharacterPitch and SpaceBetweenLines are uint values. Convert.ToInt32 throws
                    // OverflowException for values above int.MaxValue.
                    textSize = ((IGetTextSize)this).GetWindowsFontTextSize(stateTextMessage, textLogFont, Convert.ToInt32(stateData.CharacterPitch), Convert.ToInt32(stateData.SpaceBetweenLines), scaleZoom);
                    // The two ref values only ever grow, so the result is the largest text box
                    // over all states combined with whatever the caller passed in. Callers have to
                    // seed them (for example with 0) before the call.
                    maxWidth = maxWidth < textSize.Width ? textSize.Width : maxWidth;
                    maxHeight = maxHeight < textSize.Height ? textSize.Height : maxHeight;
                }              
            }
        }
        #endregion

        #region Nested Structures

        /// <summary>
        /// @FS:WIND_FS_PRG_DESC_026 TO State.10
        /// <para>This class represents all information of multistate data.</para> <para>Trace: <trace>WIND_SPEC_PRG_DESC_026 TO</trace></para>
        /// </summary>
        [Serializable]
        public struct STATEDATA_STRUCT
        {
            #region "Member Variables"

            /// <summary>This data member contains image id of the State.</summary>
            private ushort imageID;

            /// <summary>This data member contains image Name of the State.</summary>
            private string imageName;

            /// <summary>This data member contains fg color information of the state</summary>
            private Color fgColor;

            /// <summary>This data member contains bg color information of the state</summary>
            private Color bgColor;

            /// <summary>This data member contains pattern information of the state</summary>
            private ePattern pattern;

            /// <summary>This field indicates whether to blink the state or not.</summary>
            private bool isBlink;

            /// <summary>This data member contains text id of the state</summary>
            private ulong textID;

            /// <summary>This data member contains text message for a state</summary>
            private string textString;
      
            /// <summary>This data member contains text color for a state</summary>
            private Color textColor;

            /// <summary>This data member contains font data for a state</summary>
            private LOGFONT fontData;

            /// <summary>This data member represents the character pitch</summary>
            private uint characterPitch;

            /// <summary>This data member represents the spece between lines</summary>
            private uint spaceBetweenLines;

            /// <summary>This data member represents the font style</summary>
            private string fontStyle;

            /// <summary>This data member represents the character set</summary>
            private string charSet;

            /// <summary>This data member represents the font size</summary>
            private int fontSize;

            /// <summary>This data member represents the codePage</summary>
            private short codePage;

            /// <summary>This data member represents the font name</summary>
            private string fontName;

            /// <summary>This data member represents the update of text id in message struct</summary>
            private bool isTextIDUpdated;

            #endregion

            #region "Properties"

            /// <summary>
            /// This property gets or sets image id
            /// </summary>
            public ushort ImageID
            {
                get { return imageID; }
                set { imageID = value; }
            }

            /// <summary>
            /// This property gets or sets image name
            /// </summary>
            public string ImageName
            {
                get { return imageName; }
                set { imageName = value; }
            }

            /// <summary>
            /// This property gets or sets fg color for the state
            /// </summary>
            public Color FgColor
            {
                get { return fgColor; }
                set { fgColor = value; }
            }

            /// <summary>
            /// This property gets or sets bg color for a state
            /// </summary>
            public Color BgColor
            {
                get { return bgColor; }
                set { bgColor = value; }
            }

            /// <summary>
            /// This property gets or sets pattern for a state
            /// </summary>
            public ePattern Pattern
            {
                get { return pattern; }
                set { pattern = value; }
            }
            /// <summary>
            /// This property gets or sets IsBlink flag for a state
            /// </summary>
            public bool IsBlink
            {
                get { return isBlink; }
                set { isBlink = value; }
            }
            /// <summary>
            /// This property gets or sets text id for  a state
            /// </summary>
            public ulong TextID
            {
                get { return textID; }
                set { textID = value; }
            }

            /// <summary>
            /// This property gets or sets text message for a state
            /// </summary>
            public string TextString
            {
                get { return textString; }
                set { textString = value; }
            }

            /// <summary>
            /// This property gets or sets text color for a state
            /// </summary>
            public Color TextColor
            {
                get { return textColor; }
                set { textColor = value; }
            }

            /// <summary>
            /// This property gets or sets the font data
            /// </summary>
            public LOGFONT FontData
            {
                get { return fontData; }
                set { fontData = value; }
            }

            /// <summary>
            /// This property gets or sets the charactor pitch for a state.
            /// </summary>
            public uint CharacterPitch
            {
                get { return characterPitch; }
                set { characterPitch = value; }
            }

            /// <summary>
            /// This property gets or sets the space between lines for a state.
            /// </summary>
            public uint SpaceBetweenLines
            {
                get { return spaceBetweenLines; }
                set { spaceBetweenLines = value; }
            }

            /// <summary>
            /// This property gets or sets the font style for a state.
            /// </summary>
            public string FontStyle
            {
                get { return fontStyle; }
                set { fontStyle = value; }
            }

            /// <summary>
            /// This property gets or sets the character set for a state.
            /// </summary>
            public string CharSet
            {
                get { return charSet; }
                set { charSet = value; }
            }

            /// <summary>
            /// This property gets or sets the font size for a state.
            /// </summary>
            public int FontSize
            {
                get { return fontSize; }
                set { fontSize = value; }
            }

            /// <summary>
            /// This property gets or sets the code page for a state.
            /// </summary>
            public short CodePage
            {
                get { return codePage; }
                set { codePage = value; }
            }

            /// <summary>
            /// This property gets or sets the font name for a state.
            /// </summary>
            public string FontName
            {
                get { return fontName; }
                set { fontName = value; }
            }

            /// <summary>
            /// This property gets or sets the flag for updating the text id of message struct after
            /// you try to edit the multistate lamp part. 
            /// </summary>
            public bool IsTextIDUpdated
            {
                get { return isTextIDUpdated; }
                set { isTextIDUpdated = value; }
            }

            #endregion

            #region "Constructors"
            /// <summary>
            /// Parameterized constructor
            /// </summary>
            /// <param name="dummy">Indicates properties will be initialized or not.</param>
            public STATEDATA_STRUCT(bool dummy)
            {               
                imageID = 0;
                imageName = XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_SETTINGS_IMAGE_COLUMN_50");
                fgColor = new Color();
                bgColor = Color.Black;
                pattern = ePattern.E_FORE100;
                isBlink = false;
                textID = 1;
                textString = string.Empty;
                textColor = Color.Black;
                fontData = new LOGFONT();
                characterPitch = 0;
                spaceBetweenLines = 0;
                fontStyle = WindOINV4OptionsCDC.Instance.FontStyle;
                charSet = WindOINV4OptionsCDC.Instance.CharacterSet;
                // Font settings are taken from the global options singleton when the struct is
                // built. Changing the options later does not touch states that already exist.
                fontSize = Convert.ToInt32(WindOINV4OptionsCDC.Instance.FontSize);
                codePage = Helper.GetWindowsFontCharacterSetFromString(WindOINV4OptionsCDC.Instance.CharacterSet);
                fontName = WindOINV4OptionsCDC.Instance.FontName;
                isTextIDUpdated = false;
            }

            /// <summary>
            /// Current model based parameterized constructor
            /// </summary>
            /// <param name="currentModel">Current type string.</param>
            public STATEDATA_STRUCT(string currentModel)
            {
                imageID = 0;
                imageName = XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_SETTINGS_IMAGE_COLUMN_50");
                fgColor = Color.White;
                bgColor = Color.Black;
                pattern = ePattern.E_FORE100;
                isBlink = false;
                // Both constructors start TextID at 1, and IsTextIDUpdated at false, so the text
                // ID has not yet been assigned for the edited part.
                textID = 1;
                textString = string.Empty;
                textColor = Color.Black;
                fontData = new LOGFONT(WindOINV4OptionsCDC.Instance.LogFont);
                characterPitch = 0;
                spaceBetweenLines = 0;
                fontStyle = WindOINV4OptionsCDC.Instance.FontStyle;
                charSet = WindOINV4OptionsCDC.Instance.CharacterSet;
                fontSize = Convert.ToInt32(WindOINV4OptionsCDC.Instance.FontSize);
                codePage = Helper.GetWindowsFontCharacterSetFromString(WindOINV4OptionsCDC.Instance.CharacterSet);
                fontName = WindOINV4OptionsCDC.Instance.FontName;
                isTextIDUpdated = false;
            }

            /// <summary>Copy Constructor</summary>
            /// <param name="a_STATEDATA_STRUCT">STATEDATA_STRUCT object</param>
            public STATEDATA_STRUCT(STATEDATA_STRUCT a_STATEDATA_STRUCT)
            {
                // MemberwiseClone on a struct boxes it and returns a field-by-field copy, so
                // strings and colours come across unchanged. Reference fields, though, would still
                // point at the source's objects. Assigning to this is allowed here because this is
                // a struct constructor.
                this = (STATEDATA_STRUCT)a_STATEDATA_STRUCT.MemberwiseClone();
                // LOGFONT is a reference type (it is null-checked elsewhere), so without this line
                // the copy and the source would share one font object, and a font edit on one
                // state would change the other as well. This line must stay after the
                // MemberwiseClone line, since that assignment overwrites every field.
                FontData = new LOGFONT(a_STATEDATA_STRUCT.FontData);
            }
            #endregion

        }

        #endregion
        #endregion
    }

    /// <summary>
    /// <para>
    /// This class is specific to the Network parameter setting.
    /// This class holds the values of each network parameter
    /// setting-- it holds values that are entered by the users
    /// for each network parameter.
    /// </para>
    /// <para>Trace: TG_V3_Network_Parameters_Configuration_09</para>
    /// </summary>
    public class NetworkParameterInfo : ICloneable
    {
        /// <summary>
        /// Specifies whether parameter is available or not.
        /// </summary>
        public bool m_Ispresent;

        /// <summary>
        /// Specifies the parameter name.
        /// </summary>
        public String m_Title;

        /// <summary>
        /// Specifies radix for the value.
        /// For decimal it is 10, and for hexa decimal it is 16.
        /// </summary>
        public int m_Radix;

        /// <summary>
        /// Specifies the default value.
        /// </summary>
        public int m_Default;

        /// <summary>
        /// Specifies the minimum value.
        /// </summary>
        public int m_Min;

        /// <summary>
        /// Specifies the maximum value.
        /// </summary>
        public int m_Max;

        /// <summary>
        /// Holds the parameter controls types.
        /// Ex: For server node number, it displays as a 
        /// drop down control. For simple link Status,
        /// it is displayed as a Check-Box control.
        /// </summary>
        public eControlType m_conteolType = eControlType.E_INVALID_CONTROL;

        /// <summary>
        /// Specifies list of values added to the combo box control.
        /// </summary>
        public List<string> m_comboItems = new List<string>();

        /// <summary>
        /// Specifies whether the check box is checked or not.
        /// </summary>
        public string m_checkValue;

        /// <summary>
        /// Specifies the input string from text box.
        /// </summary>
        private string textBoxString;

        /// <summary>
        /// Specifies the text length for the text box control.
        /// </summary>
        private int minLength;

        /// <summary>
        /// Specifies the text length for the text box control.
        /// </summary>
        private int maxLength;

        /// <summary>
        /// Specifies the text input type for the text box control.
        /// </summary>
        private TextBoxInputType textFormat;

        /// <summary>
        /// Gets or sets whether that item is present or not.
        /// </summary>
        public bool Ispresent
        {
            get
            {
                return m_Ispresent;
            }
            set
            {
                m_Ispresent = value;
            }
        }

        /// <summary>
        /// Gets or sets whether that item is checked or unchecked 
        /// if the item belongs to the check box.
        /// </summary>
        public string CheckValue
        {
            get
            {
                return m_checkValue;
            }
            set
            {
                m_checkValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the text which is present
        /// in ini file and displayed to the user.
        /// </summary>
        public String Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }

        /// <summary>
        /// Gets or sets the radix of the text box for Hexa decimal 
        /// and Decimal.
        /// </summary>
        public int Radix
        {
            get
            {
                return m_Radix;
            }
            set
            {
                m_Radix = value;
            }
        }

        /// <summary>
        /// Gets or sets the Default value of text box.
        /// </summary>
        public int Default
        {
            get
            {
                return m_Default;
            }
            set
            {
                m_Default = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum value of the input parameter.
        /// </summary>
        public int Min
        {
            get
            {
                return m_Min;
            }
            set
            {
                m_Min = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum value of the input parameter.
        /// </summary>
        public int Max
        {
            get
            {
                return m_Max;
            }
            set
            {
                m_Max = value;
            }
        }

        /// <summary>
        /// Gets or sets control type of the parameter
        /// Ex: combo box, text box etc.
        /// </summary>
        public eControlType ControlType
        {
            get
            {
                return m_conteolType;
            }
            set
            {
                m_conteolType = value;
            }
        }

        /// <summary>
        /// Specifies list of values added to the combo box control.
        /// </summary>
        public List<string> ComboItems
        {
            get
            {
                return m_comboItems;
            }
            set
            {
                m_comboItems = value;
            }
        }

        /// <summary>
        /// This property gets and sets the text box string value.
        /// This value is the input parameter entered by the user
        /// from the text box.
        /// </summary>
        public string TextBoxString
        {
            get
            {
                return textBoxString;
            }
            set
            {
                textBoxString = value;
            }
        }

        /// <summary>
        /// This property gets and sets the text box minimum length.
        /// </summary>
        public int MinLength
        {
            get
            {
                return minLength;
            }
            set
            {
                minLength = value;
            }
        }

        /// <summary>
        /// This property gets and sets the text box maximum length.
        /// </summary>
        public int MaxLength
        {
            get
            {
                return maxLength;
            }
            set
            {
                maxLength = value;
            }
        }

        /// <summary>
        /// This property gets and sets the text box input type.
        /// The input can be Numerical or Alpha Numeric.
        /// </summary>
        public TextBoxInputType TextFormat
        {
            get
            {
                return textFormat;
            }
            set
            {
                textFormat = value;
            }
        }  

        /// <summary>
        /// Constructor 
        /// </summary>
        public NetworkParameterInfo()
        {
            m_Ispresent = false;
            m_Title = "";
            // These defaults describe a decimal value with default 1 and an empty 0 to 0 range.
            // The owner is expected to overwrite them from the parameter definition.
            m_Radix = 10;
            m_Default = 1;
            m_Min = 0;
            m_Max = 0;
            maxLength = 0;
            minLength = 0;
            // The check box value is kept as the string "ON", not as a bool.
            m_checkValue = "ON";
            textBoxString = string.Empty;
            textFormat = TextBoxInputType.ASCII;
        }

        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="a_NetworkParamInfo">Object of the class NetworkParameterInfo.</param>
        public NetworkParameterInfo(NetworkParameterInfo a_NetworkParamInfo)
        {
            // A null argument leaves every field at its field initializer or type default, not at
            // the values set by the parameterless constructor. In that case m_comboItems is an
            // empty list, the control type is E_INVALID_CONTROL, Radix is 0 rather than 10, and
            // the strings are null.
            if (a_NetworkParamInfo != null)
            {
                this.m_Ispresent = a_NetworkParamInfo.m_Ispresent;
                this.m_Title = a_NetworkParamInfo.m_Title;
                this.m_Radix = a_NetworkParamInfo.m_Radix;
                this.m_Default = a_NetworkParamInfo.m_Default;
                this.m_Min = a_NetworkParamInfo.m_Min;
                this.m_Max = a_NetworkParamInfo.m_Max;
                this.m_conteolType = a_NetworkParamInfo.m_conteolType;
                // The ComboItems list is copied, so the clone and the source each hold their own
                // list. Clone() inherits this behaviour.
                this.m_comboItems = a_NetworkParamInfo.m_comboItems == null ? null : new List<string>(a_NetworkParamInfo.m_comboItems);
                this.m_checkValue = a_NetworkParamInfo.m_checkValue;
                this.textBoxString = a_NetworkParamInfo.textBoxString;
                this.minLength = a_NetworkParamInfo.minLength;
                this.maxLength = a_NetworkParamInfo.maxLength;
                this.textFormat = a_NetworkParamInfo.TextFormat;
            }
        }

        /// <summary>
        /// This method is used to Clone the objects.
        /// </summary>
        /// <returns>Cloned object.</returns>
        public virtual object Clone()
        {
            // The clone gets its own ComboItems list, as noted in the copy constructor.
            return new NetworkParameterInfo(this);
        }
    }
}
