using System;
using System.Collections.Generic;
using System.Drawing;
using GartaVan.NV4Device;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.CDC
{
	/// <summary>
	/// Used to contain the Data Configured by User for Alarm List part.
	/// </summary>
	[Serializable]
	public class AlarmListDisplayCDC : PartCommonDataCDC
    {
        #region Data Members

        /// <summary>
        /// Contains List of alarm data from model.
        /// </summary>
        Dictionary<int, List<ALARM_LIST_CHANNEL_DATA_STRUCT>> alarmListChannelDic;

        /// <summary>
        /// After loading project, load the screen number setting method settings from project model to this list.
        /// </summary>
        List<ScreenNOSettingMethod> lstScreenNoSettingInfoStruct;

        /// <summary>
        /// Stores the screen number setting method setting that is loaded from project or current UI data.
        /// </summary>
        eRefScreenType lstScreenNoRefScreenType;
        /// <summary>
        /// contain the information about AlarmList element . loaded from project file.
        /// </summary>
        ALARM_LIST_CHANNEL_DATA_STRUCT objAlarmListChannelData;
        #endregion Data Members
        #region properties

        /// <summary>
        /// getter and setter for messageSetting
        /// </summary>
        public eMessageSetting MessageSetting
        {
            get { return messageSetting; }

            set { messageSetting = value; }
        }

        /// <summary>
        /// getter and setter for ViewType
        /// </summary>
        public eViewType ViewType
        {
            get { return viewType; }

            set { viewType = value; }
        }

        /// <summary>
        /// getter and setter for SortType
        /// </summary>
        public eSortOrder SortType
        {
            get { return sortType; }

            set { sortType = value; }
        }

        /// <summary>
        /// getter and setter for RegisterNo property
        /// </summary>
        public eCheckState RegisterNo
        {
            get { return registerNo; }

            set { registerNo = value; }
        }

        /// <summary>
        /// getter and setter for DestinationDevice
        /// </summary>
        [WNVDeviceAttribute("Support Device", "WORD_RW")]
        public string DestinationDevice
        {
            // The WORD_RW access type here is the same type that ValidateDeviceAddress checks
            // destinationDevice against.
            get { return destinationDevice; }

            set { destinationDevice = value; }
        }

        /// <summary>
        /// getter and setter for LineColor
        /// </summary>
        public eCheckState LineColor
        {
            get { return lineColor; }

            set { lineColor = value; }
        }

        /// <summary>
        /// getter and setter for ClrlineColor
        /// </summary>
        public Color ClrlineColor
        {
            get { return clrlineColor; }

            set { clrlineColor = value; }
        }

        /// <summary>
        /// property
        /// </summary>
        public eCheckState DispWithSameTextColor
        {
            get { return dispWithSameTextColor; }

            set { dispWithSameTextColor = value; }
        }

        /// <summary>
        /// getter and setter for ClrTextColor property
        /// </summary>
        public Color ClrTextColor
        {
            get { return clrTextColor; }

            set { clrTextColor = value; }
        }

        /// <summary>
        /// getter and setter for RefScreenType
        /// </summary>
        public eRefScreenType RefScreenType
        {
            get { return refScreenType; }

            set { refScreenType = value; }
        }

        /// <summary>
        /// getter and setter for CordinateX
        /// </summary>
        public int CordinateX
        {
            get { return cordinateX; }

            set { cordinateX = value; }
        }

        /// <summary>
        /// getter and setter for CordinateY
        /// </summary>
        public int CordinateY
        {
            get { return cordinateY; }

            set { cordinateY = value; }
        }

        /// <summary>
        /// getter and setter for ScreenNoSettingMethod
        /// </summary>
        public eSettingMethod ScreenNoSettingMethod
        {
            get { return screenNoSettingMethod; }

            set { screenNoSettingMethod = value; }
        }

        /// <summary>
        /// getter and setter for MessageBlockNo
        /// </summary>
        public int MessageBlockNo
        {
            get { return messageBlockNo; }

            set { messageBlockNo = value; }
        }

        /// <summary>
        /// getter and setter for StartTextID
        /// </summary>
        public short StartTextID
        {
            get { return startTextID; }

            set { startTextID = value; }
        }

        /// <summary>
        /// getter and setter for DeviceSettingMethod
        /// </summary>
        public eSettingMethod DeviceSettingMethod
        {
            get { return deviceSettingMethod; }

            set { deviceSettingMethod = value; }
        }

        /// <summary>
        /// property to Define AdjustHeightManually as eLineHeight
        /// </summary>
        public eLineHeight AdjustHeightManually
        {
            get { return adjustHeightManually; }

            set { adjustHeightManually = value; }
        }

        /// <summary>
        /// property to Define LineHeightOfList as Short
        /// </summary>
        public short LineHeightOfList
        {
            get { return lineHeightOfList; }

            set { lineHeightOfList = value; }
        }

        /// <summary>
        /// getter and setter for AlarmBlkSettingData
        /// </summary>
        [WNVDeviceAttribute("List Struct")]
        public List<ALARMBLOCKSETTINGS> AlarmBlockSetting
        {
            // The setter accepts any list. GetCrossReferenceInformation and ValidateDeviceAddress
            // read Count on it with no null check, so it must stay non-null.
            get { return lstAlarmBlockSettings; }
            set { lstAlarmBlockSettings = value; }
        }

        /// <summary>
        /// property for alarm structure
        /// </summary>
        public ALARM_LIST_CHANNEL_DATA_STRUCT AlarmListChannelStructData
        {
            get { return objAlarmListChannelData; }
            set { objAlarmListChannelData = value; }
        }

        /// <summary>
        /// getter and setter for the ScreenNoSettingMethodInfoStruct;
        /// </summary>
        public List<ScreenNOSettingMethod> ScreenNoSettingMethodInfoStruct
        {
            get { return lstScreenNoSettingInfoStruct; }
            set { lstScreenNoSettingInfoStruct = value; }
        }

        /// <summary>
        /// getter and setter for AlarmListChannelData
        /// </summary>
        public Dictionary<int, List<ALARM_LIST_CHANNEL_DATA_STRUCT>> AlarmListChannel
        {
            get { return alarmListChannelDic; }
            set { alarmListChannelDic = value; }
        }
        #endregion properties

        /// <summary>
        /// intialize variables
        /// </summary>
        public AlarmListDisplayCDC()
        {
            //Specify the entityType to specify which component is being used.
            EntityType = eEntityType.E_ALARMLISTDISPLAY;
            PartName = "AlarmListDisplay";

            //// Message Setting
            MessageSetting = eMessageSetting.E_USE_ALARM_LOG;

            //// Display Setting
            //ViewType
            ViewType = eViewType.E_LIST;

            //// SortType
            SortType = eSortOrder.E_SORT_ASCENDING;

            //// Register No.
            RegisterNo = eCheckState.E_UNCHECKED;

            // Destination Device
            DestinationDevice = string.Empty;

            // Line Color
            LineColor = eCheckState.E_UNCHECKED;

            // Colour Display
            ClrlineColor = Color.Black;

            // Display Text with same colour
            DispWithSameTextColor = eCheckState.E_UNCHECKED;

            // Colour Display
            ClrTextColor = Color.Black;

            //// Reference Screen No. Settings
            // Reference Screen Type
            RefScreenType = eRefScreenType.E_REF_NOT_USE;

            // cordinateX
            CordinateX = 0;
            // cordinateY
            CordinateY = 0;

            // ScreenNoSettingMethod
            ScreenNoSettingMethod = eSettingMethod.E_SERIAL_SETTING_METHOD;
            // MessageBlockNo
            MessageBlockNo = 1;
            // StartTextID
            StartTextID = 1;

            // Alarm Block Setting
            // DeviceSettingMethod
            DeviceSettingMethod = eSettingMethod.E_SERIAL_SETTING_METHOD;

            // initialize to zero.
            GroupWidth = 0;
            GroupHeight = 0;

            // Setting Adjust height
            AdjustHeightManually = eLineHeight.E_SET_WITH_NO_OF_LINE;

            // With no current OI type set, the else branch applies and a new part starts at a line
            // height of 16. Only an OI type with outline font enabled starts at 24.
            if (CurrentOITypeHelper.Instance.CurrentOIType != null && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // Line height for outline font
                LineHeightOfList = 24;
            }
            else
            {
                // Line HeightOf List
                LineHeightOfList = 16;
            }

            // All collections start empty but non-null, so the clone and device methods can walk
            // them on a freshly created part. objAlarmListChannelData is left at its default, with
            // its string fields null.
            ScreenNoSettingMethodInfoStruct = new List<ScreenNOSettingMethod>();
            alarmListChannelDic = new Dictionary<int, List<ALARM_LIST_CHANNEL_DATA_STRUCT>>();
            AlarmBlockSetting = new List<ALARMBLOCKSETTINGS>();
            lstScreenNoSettingInfoStruct = new List<ScreenNOSettingMethod>();
        }

        /// <summary>
        /// Clone the CDC
        /// </summary>
        /// <param name="objAlarmListDisplayCDC"></param>
        public AlarmListDisplayCDC(AlarmListDisplayCDC objAlarmListDisplayCDC) : base(objAlarmListDisplayCDC)
        {
            // Each key gets a new list, so adding or removing entries on the copy leaves the
            // source lists unchanged. A null source dictionary yields an empty dictionary, not
            // null.
            alarmListChannelDic = new Dictionary<int, List<ALARM_LIST_CHANNEL_DATA_STRUCT>>();
            if (objAlarmListDisplayCDC.alarmListChannelDic != null)
            {
                foreach (int keyIndex in objAlarmListDisplayCDC.alarmListChannelDic.Keys)
                {
                    List<ALARM_LIST_CHANNEL_DATA_STRUCT> valueList = new List<ALARM_LIST_CHANNEL_DATA_STRUCT>();
                    foreach (ALARM_LIST_CHANNEL_DATA_STRUCT alarmData in objAlarmListDisplayCDC.alarmListChannelDic[keyIndex])
                    {
                        valueList.Add(alarmData);
                    }
                    alarmListChannelDic.Add(keyIndex, valueList);
                }
            }

            // Each Add copies the struct by value. A null source list gives an empty list.
            ScreenNoSettingMethodInfoStruct = new List<ScreenNOSettingMethod>();
            if (objAlarmListDisplayCDC.lstScreenNoSettingInfoStruct != null)
            {
                foreach (ScreenNOSettingMethod screenInfo in objAlarmListDisplayCDC.lstScreenNoSettingInfoStruct)
                {
                    ScreenNoSettingMethodInfoStruct.Add(screenInfo);
                }
            }

            // Assigned by value, as a struct of strings and an int, so the copy shares nothing
            // that can be changed through it.
            objAlarmListChannelData = objAlarmListDisplayCDC.objAlarmListChannelData;
            // The base copy constructor runs before this line, so the copy carries the alarm-list
            // entity type whatever the base copied.
            EntityType = eEntityType.E_ALARMLISTDISPLAY;

            //// Message Setting
            MessageSetting = objAlarmListDisplayCDC.MessageSetting;

            //// Display Setting
            //ViewType
            ViewType = objAlarmListDisplayCDC.ViewType;

            //// SortType
            SortType = objAlarmListDisplayCDC.SortType;
            // RegisterNo
            RegisterNo = objAlarmListDisplayCDC.RegisterNo;
            // Destination Device
            DestinationDevice = objAlarmListDisplayCDC.DestinationDevice;
            // Line Color
            LineColor = objAlarmListDisplayCDC.LineColor;
            // Colour Display
            ClrlineColor = objAlarmListDisplayCDC.ClrlineColor;
            // Display Text with same colour
            DispWithSameTextColor = objAlarmListDisplayCDC.DispWithSameTextColor;
            // Colour Display
            ClrTextColor = objAlarmListDisplayCDC.ClrTextColor;

            //// Reference Screen No. Settings
            // Reference Screen Type
            RefScreenType = objAlarmListDisplayCDC.RefScreenType;
            // cordinateX
            CordinateX = objAlarmListDisplayCDC.CordinateX;
            // cordinateY
            CordinateY = objAlarmListDisplayCDC.CordinateY;
            // ScreenNoSettingMethod
            ScreenNoSettingMethod = objAlarmListDisplayCDC.ScreenNoSettingMethod;
            // MessageBlockNo
            MessageBlockNo = objAlarmListDisplayCDC.MessageBlockNo;
            // StartTextID
            StartTextID = objAlarmListDisplayCDC.StartTextID;

            // Alarm Block Setting
            // DeviceSettingMethod
            DeviceSettingMethod = objAlarmListDisplayCDC.DeviceSettingMethod;

            // Setting Adjust height
            AdjustHeightManually = objAlarmListDisplayCDC.AdjustHeightManually;

            // Line HeightOf List
            LineHeightOfList = objAlarmListDisplayCDC.LineHeightOfList;

            // Creating the New block setting List
            this.AlarmBlockSetting = new List<ALARMBLOCKSETTINGS>();

            // ALARMBLOCKSETTINGS is a struct but holds a List reference. Copying the struct alone
            // would leave both parts sharing one channel list, so each block is rebuilt around a
            // new list. A null source list gives an empty block list.
            if (objAlarmListDisplayCDC.AlarmBlockSetting != null)
            {
                // Fill the BlkSettingList With BlkSetting Information in the Default Data struct
                foreach (ALARMBLOCKSETTINGS blockInformation in objAlarmListDisplayCDC.AlarmBlockSetting)
                {
                    // Update the blkSettingInformation with Old information
                    List<ALARM_LIST_CHANNEL_DATA_STRUCT> lstAlarmDataList = new List<ALARM_LIST_CHANNEL_DATA_STRUCT>();

                    // Each block must carry a non-null objAlarmChannelList. A default
                    // ALARMBLOCKSETTINGS has a null list and would make this loop throw.
                    foreach (ALARM_LIST_CHANNEL_DATA_STRUCT alarmInformation in blockInformation.objAlarmChannelList)
                    {
                        lstAlarmDataList.Add(alarmInformation);
                    }

                    // Create the new block with the copied values
                    ALARMBLOCKSETTINGS objNewBlockSetting = new ALARMBLOCKSETTINGS(lstAlarmDataList, blockInformation.messageBlockNo, blockInformation.triggerDevice, blockInformation.regNo);

                    this.AlarmBlockSetting.Add(objNewBlockSetting);
                }
            }
        }

        /// <summary>
        /// Clone the content of AlarmListDisplayCDC
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Goes through the copy constructor, so the dictionary lists and block channel lists
            // of the clone are new lists.
            return new AlarmListDisplayCDC(this);
        }

        /// <summary>
        /// Fill cross references.
        /// </summary>
        /// <returns>Return the list of device referenced.</returns>
        public override List<string> GetCrossReferenceInformation()
        {
            // The base list replaces this one. Entries come back in a fixed order: base devices,
            // then DestinationDevice, then one trigger device per alarm block in block order.
            List<string> lstReference = new List<string>();
            // Fill the lstReference from the base and add the DestinationDevice
            lstReference = base.GetCrossReferenceInformation();
            // Added even when empty, so the result can hold empty-string entries.
            lstReference.Add(this.DestinationDevice);

            // Filling the trigger devices from Alarm Block Structure
            for (int nIndex = 0; nIndex < this.AlarmBlockSetting.Count; nIndex++)
            {
                lstReference.Add(this.AlarmBlockSetting[nIndex].TriggerDevice);
            }

            return lstReference;
        }

        /// <summary>
        /// This will validate device address based on new address format.
        /// </summary>
        /// <param name="validateInfo"></param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Base for old address format.
            base.ValidateDeviceAddress(validateInfo);

            // Added New address format validation.
            Helper.CheckAndRemoveDeviceAddress(ref this.destinationDevice, "WORD_RW", validateInfo, false);

            // Runs after the base check and the DestinationDevice check. Triggers are checked as
            // WORD_R_RW, while DestinationDevice is checked as WORD_RW.
            for (int index = 0; index < this.AlarmBlockSetting.Count; index++)
            {
                // The List indexer returns a copy of the struct, and a foreach variable cannot be
                // changed. So each block is taken out, validated, and stored back.
                ALARMBLOCKSETTINGS objSetting = this.AlarmBlockSetting[index];
                objSetting.ValidateDeviceAddress(validateInfo);
                // Without this write-back, any change the helper makes to the trigger device would
                // be lost with the local copy.
                this.AlarmBlockSetting[index] = objSetting;
            }
        }

        #region ALARM_LIST_CHANNEL_DATA_STRUCT
        /// <summary>
        /// Holds only strings and an int, so a by-value copy shares nothing that can be changed.
        /// </summary>
        [Serializable]
        public struct ALARM_LIST_CHANNEL_DATA_STRUCT
        {
            public string msgNo;
            public string alarmFunction;
            public int textID;
            public string text;
            public string nonc;

            public ALARM_LIST_CHANNEL_DATA_STRUCT(string MsgNo, string AlarmFunction, int TextID, string Text, string NONC)
            {
                msgNo = MsgNo;
                alarmFunction = AlarmFunction;
                textID = TextID;
                text = Text;
                nonc = NONC;
            }
        }
        #endregion ALARM_LIST_CHANNEL_DATA_STRUCT

        #region ALARM_BLOCK_SETTINGS

        /// <summary>
        /// Contains the Block setting information of the AlarmListBox
        /// </summary>
        [Serializable]
        public struct ALARMBLOCKSETTINGS
        {
            /// <summary>
            /// Stores the Alram Channel list corresponds to the grid index
            /// </summary>
            public List<ALARM_LIST_CHANNEL_DATA_STRUCT> objAlarmChannelList;

            /// <summary>
            /// Stores the message Block No.
            /// </summary>
            public int messageBlockNo;

            /// <summary>
            /// Stores the Trigger Device
            /// </summary>
            public string triggerDevice;

            /// <summary>
			/// Represent the RegNo.
			/// </summary>
			public int regNo;

            #region properties

            /// <summary>
            /// Getter and Setter for TriggerDevice
            /// </summary>
            [WNVDeviceAttribute("Support Device")]
            public string TriggerDevice
            {
                get { return triggerDevice; }

                set { triggerDevice = value; }
            }
            #endregion

            /// <summary>
            /// initialize block setting  with Data connection
            /// </summary>
            /// <param name="AlarmChannelList"></param>
            /// <param name="BlockNo"></param>
            public ALARMBLOCKSETTINGS(List<ALARM_LIST_CHANNEL_DATA_STRUCT> AlarmChannelList, int BlockNo, string Device, int RegNo)
            {
                // Stores the list reference as given. Two blocks built from the same list share
                // it, which is why the copy constructor passes a fresh list.
                objAlarmChannelList = AlarmChannelList;
                messageBlockNo = BlockNo;
                triggerDevice = Device;
                regNo = RegNo;
            }

            /// <summary>
           /// This will validate device address based on new address format.
           /// </summary>
           /// <param name="validateInfo"></param>
            public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
            {
                // The field is passed by ref so the helper can change or remove the stored
                // address; a property cannot be passed by ref. In a struct this changes only the
                // copy the method runs on.
                Helper.CheckAndRemoveDeviceAddress(ref this.triggerDevice, "WORD_R_RW", validateInfo, false);
            }
        }

        #endregion ALARM_BLOCK_SETTINGS

        /// <summary>
        /// contain the information about Indirect Reference Setting Info
        /// </summary>
        [Serializable]
        public struct ScreenNOSettingMethod
        {
            public uint message; //Keeps the say, Message no
            public uint screenNo; //Keeps the say, Screen no
            public string title; //Keeps the say, Title

            public ScreenNOSettingMethod(uint Message, uint ScreenNO, string Title)
            {
                message = Message;
                screenNo = ScreenNO;
                title = Title;
            }
        }
        #region Members

        /// <summary>
        /// Contains the list of BlockSetting information
        /// </summary>
        private List<ALARMBLOCKSETTINGS> lstAlarmBlockSettings = new List<ALARMBLOCKSETTINGS>();

        /// <summary>
        /// Stores the radio button select
        /// </summary>
        eMessageSetting messageSetting;

        /// <summary>
        /// Stores the radio button select
        /// </summary>
        eViewType viewType;

        /// <summary>
        /// Stores the radio button select
        /// </summary>
        eSortOrder sortType;

        /// <summary>
        /// Stores the registration number
        /// </summary>
        eCheckState registerNo;

        /// <summary>
        /// Stores the destination device name.
        /// </summary>
        String destinationDevice;

        /// <summary>
        /// Stores the radio button select
        /// </summary>
        eCheckState lineColor;

        /// <summary>
        /// Stores the LineColor
        /// </summary>
        Color clrlineColor;

        /// <summary>
        /// Stores the radio button select
        /// </summary>
        eCheckState dispWithSameTextColor;

        /// <summary>
        /// Stores the ColorText
        /// </summary>
        Color clrTextColor;

        /// <summary>
        /// Stores the radio button select
        /// </summary>
        eRefScreenType refScreenType;

        /// <summary>
        /// Stores the CordinateX
        /// </summary>
        int cordinateX;

        /// <summary>
        /// Stores the CordinateY
        /// </summary>
        int cordinateY;

        /// <summary>
        /// Stores the radio button select.
        /// </summary>
        eSettingMethod screenNoSettingMethod;

        /// <summary>
        /// Defines the Message Block No
        /// </summary>
        int messageBlockNo;

        /// <summary>
        /// Defines text start ID
        /// </summary>
        short startTextID;

        /// <summary>
        /// Stores the radio button select
        /// </summary>
        eSettingMethod deviceSettingMethod;

        /// <summary>
        /// Stores the Set Height
        /// </summary>
        eLineHeight adjustHeightManually;

        /// <summary>
        /// Stores the Line Height
        /// </summary>
        short lineHeightOfList;
        #endregion Members
    }
}
