using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using static WindOINV3.CDC.Helper;
using GartaVan.NV4Device;

namespace WindOINV3.Common.CDC.DataDisplayCDC
{
    /// <summary>
    /// Part that shows one of several messages, chosen by a trigger device by bit or by text ID.
    /// </summary>
    [System.Serializable]
    public class MessageSwitchingDisplayCDC : PartCommonDataCDC
    {
        #region variables

        /// <summary>
        /// Switching Method.
        /// </summary>
        private eSwitchingMethod switchingMethod;

        /// <summary>
        /// Trigger Device
        /// </summary>
        private string triggerDevice;

        /// <summary>
        /// To store plate color in blink state.
        /// </summary>
        private Color clrPlateColorBlink;

        /// <summary>
        /// To store text color in blink state.
        /// </summary>
        private Color clrTextColorBlink;



        /// <summary>
        /// Character ID list.
        /// </summary> 
        private List<int> messageListId;

        private string displaymessage;

        /// <summary>
        /// Message list.
        /// </summary>
        private List<MESSAGELISTSTRUCT> objMessageListStruct;

        #endregion variables

        #region property

        /// <summary>
        /// Get or Set Plate Color.
        /// </summary>
        public Color PlateColorBlink
        {
            get
            {
                return clrPlateColorBlink;
            }
            set
            {
                clrPlateColorBlink = value;
            }
        }

        /// <summary>
        /// Get or Set Text Color.
        /// </summary>
        public Color TextColorBlink
        {
            get
            {
                return clrTextColorBlink;
            }
            set
            {
                clrTextColorBlink = value;
            }
        }



        public eSwitchingMethod SwitchingMethod
        {
            get { return switchingMethod; }
            set { switchingMethod = value; }
        }

        /// <summary>
        /// Get or Set Trigger Device.
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string TriggerDevice
        {
            get { return triggerDevice; }
            set { triggerDevice = value; }
        }

        /// <summary>
        /// Can be set to null from outside; GetMultiStateMessageList and the non-text-ID branch of
        /// GetMultiStateTextIDList iterate it without a null check.
        /// </summary>
        public List<MESSAGELISTSTRUCT> messagelist
        {
            get
            {
                return objMessageListStruct;
            }

            set
            {
                objMessageListStruct = value;
            }
        }

        public string DisplayMessage
        {
            get
            {
                return displaymessage;
            }

            set
            {
                displaymessage = value;
            }
        }

        /// <summary>
        /// Get or Set Message List ID.
        /// </summary>
        public List<int> MessageListID
        {
            get
            {
                return messageListId;
            }
            set
            {
                messageListId = value;
            }
        }

        private int currentStateNumber;
        public int CurrentStateNumber
        {
            get { return currentStateNumber; }
            set { currentStateNumber = value; }
        }
        #endregion property

        #region constructor

        /// <summary>
        /// Class Constructor.
        /// </summary>

        public MessageSwitchingDisplayCDC()
        {

            // The part name comes from the localized resources, so it depends on the active
            // language.
            this.PartName = XMLResourceManager.Default.GetMLString("MessageSwitch");
            this.EntityType = eEntityType.E_MESSAGESWITCHINGDISPLAY;

            this.triggerDevice = string.Empty;
            ActionMode = eActionMode.E_SET;
            ViewMode = eViewMode.E_BUTTON;
            this.messagelist = new List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT>();

            TextAlignVertical = eTextAlign.E_ALIGN_CENTER;
            TextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
            VerticalWriting = eCheckState.E_UNCHECKED;

            displaymessage = string.Empty;

            Scroll = eCheckState.E_UNCHECKED;
            ScrollSpeed = 3;
            this.HeightMagnification = eMagnification.E_MAGNIFICATION_1;
            this.WidthMagnification = eMagnification.E_MAGNIFICATION_1;
            this.ONLabelColor = Color.Black;


            MessageListID = new List<int>();
            // Color Tab (View)
            ViewTabPlateClr = PlateColor;

            // Format Tab (Text)
            FormatTabTextClr = Color.Black;

            // Bit switching is the default, so GetMultiStateTextIDList uses the message list
            // unless this is changed.
            SwitchingMethod = eSwitchingMethod.E_BIT;

        }

        /// <summary>
        /// copy constructor.
        /// </summary>
        /// <param name="objMessageSwitchingDisplayCDC"></param>
        public MessageSwitchingDisplayCDC(MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC)
            : base(objMessageSwitchingDisplayCDC)
        {
            this.SwitchingMethod = objMessageSwitchingDisplayCDC.SwitchingMethod;
            this.TriggerDevice = objMessageSwitchingDisplayCDC.TriggerDevice;
            this.PlateColorBlink = objMessageSwitchingDisplayCDC.PlateColorBlink;
            this.TextColorBlink = objMessageSwitchingDisplayCDC.TextColorBlink;

            this.displaymessage = objMessageSwitchingDisplayCDC.displaymessage;

            // Null lists in the source become empty lists in the copy, never null.
            this.MessageListID = new List<int>();
            if (objMessageSwitchingDisplayCDC.MessageListID != null)
            {
                foreach (int i in objMessageSwitchingDisplayCDC.MessageListID)
                {
                    this.MessageListID.Add(i);
                }
            }
            this.messagelist = new List<MESSAGELISTSTRUCT>();
            if (objMessageSwitchingDisplayCDC.messagelist != null)
            {
                foreach (MESSAGELISTSTRUCT messageList in objMessageSwitchingDisplayCDC.messagelist)
                {
                    // Rebuilt through the seven-argument constructor, which sets IsTextIDUpdated
                    // to false; that flag is not carried over from the source.
                    MESSAGELISTSTRUCT objMESSAGELISTSTRUCT = new MESSAGELISTSTRUCT(messageList.message, messageList.changeColor, messageList.textColor, messageList.plateColor, messageList.textID, messageList.textColorText, messageList.plateColorText);
                    this.messagelist.Add(objMESSAGELISTSTRUCT);
                }
            }

            this.currentStateNumber = objMessageSwitchingDisplayCDC.currentStateNumber;
        }

        #endregion constructor

        #region methods

        /// <summary>
        /// To clone object.
        /// </summary>
        /// <returns>cloned entity.</returns>
        public override object Clone()
        {
            return new MessageSwitchingDisplayCDC(this);
        }

        /// <summary>
        /// return device addresses to check for error
        /// </summary>
        /// <returns>List of device addresses</returns>
        public override List<String> GetCrossReferenceInformation()
        {
            // Never filled or returned.
            List<string> lstStrMessage = new List<string>();

            List<string> listDev = new List<string>();
            listDev = base.GetCrossReferenceInformation();

            listDev.Add(this.Device1);
            listDev.Add(this.Device2);
            listDev.Add(this.Device3);
            listDev.Add(this.TriggerDevice);

            // Add Reference or Trigger Device
            listDev.Add(SReferenceOrTriggerDevice); 

            return listDev;
        }

        /// <summary>
        /// Validate Device Address Checker.
        /// </summary>
        /// <param name="validateInfo"></param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);

            //Validate Trigger Device
            CheckAndRemoveDeviceAddress.Invoke(ref this.triggerDevice, "WORD_R_RW", validateInfo, false);
        }

        /// <summary>
        /// This method returns the list of messages.
        /// </summary>
        /// <returns></returns>
        public override List<string> GetMultiStateMessageList()
        {
            List<string> lstStr = new List<string>();
            foreach (MESSAGELISTSTRUCT objMessageListStruct in messagelist)
            {
                lstStr.Add(objMessageListStruct.message);
            }
            return lstStr;
        }

        /// <summary>
        /// In text-ID mode the result is always a single entry, currentStateNumber; otherwise one
        /// textID per message, widened from ushort to int.
        /// </summary>
        public override List<int> GetMultiStateTextIDList()
        {
            List<int> lstIntMessageIDs = new List<int>();
            if (switchingMethod == eSwitchingMethod.E_TEXTID)
            {
                lstIntMessageIDs.Add(currentStateNumber);
            }
            else
            {
                foreach (MESSAGELISTSTRUCT objMessageListStruct in this.messagelist)
                {
                    lstIntMessageIDs.Add(objMessageListStruct.textID);
                }
            }

            return lstIntMessageIDs;
        }

        #endregion methods

        #region structs


        /// <summary>
        /// One message state: text, colors with their textual forms, and a text ID.
        /// </summary>
        [Serializable]
        public struct MESSAGELISTSTRUCT
        {
            #region variables

            /// <summary>
            /// To store message.
            /// </summary>
            public string message;
            /// <summary>
            /// To store Changing Color.
            /// </summary>
            public string changeColor;

            /// <summary>
            /// To store Text Color.
            /// </summary>
            public Color textColor;

            /// <summary>
            /// To store Plate Color.
            /// </summary>
            public Color plateColor;

            /// <summary>
            /// To store character id.
            /// </summary>
            public ushort textID;

            /// <summary>
            /// To store text color text.
            /// </summary>
            public string textColorText;

            /// <summary>
            /// To store plate color text.
            /// </summary>
            public string plateColorText;

            /// <summary>
            /// Always false from both constructors, and not carried over by the copy constructor of
            /// the outer class.
            /// </summary>
            public bool IsTextIDUpdated;

            #endregion

            #region constructor
            /// <summary>
            /// Initializes a new instance of the <see cref="MESSAGELISTSTRUCT"/> struct.
            /// </summary>
            /// <param name="messagevar">The messagevar.</param>
            /// <param name="changeClr">The change CLR.</param>
            /// <param name="textClr">The text CLR.</param>
            /// <param name="plateClr">The plate CLR.</param>
            /// <param name="textId">The text id.</param>
            /// <param name="textclrtext">The textclrtext.</param>
            /// <param name="plateclrtext">The plateclrtext.</param>
            public MESSAGELISTSTRUCT(string messagevar, string changeClr, Color textClr, Color plateClr, ushort textId, string textclrtext, string plateclrtext)
            {
                message = messagevar;
                changeColor = changeClr;
                textColor = textClr;
                plateColor = plateClr;
                textID = textId;
                textColorText = textclrtext;
                plateColorText = plateclrtext;
                this.IsTextIDUpdated = false;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="MESSAGELISTSTRUCT"/> struct.
            /// </summary>
            /// <param name="dummy">if set to <c>true</c> [dummy].</param>
            public MESSAGELISTSTRUCT(bool dummy)
            {
                message = string.Empty;
                changeColor = XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_N_50");
                textColor = Color.Black;
                plateColor = Color.White;
                textID = 0;
                // The text forms match the colors set above: "000" goes with black text and "255"
                // with the white plate.
                textColorText = "000";
                plateColorText = "255";
                this.IsTextIDUpdated = false;
            }
            #endregion

        }
        #endregion structure
    }
}
