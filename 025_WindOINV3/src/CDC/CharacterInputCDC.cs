/*
 * Holds the settings of a character input part: its screen number and position, how many
 * characters are entered and shown, the word device that receives the string, and flags such as
 * writing a trailing null and always-entry mode. The default constructor fills fixed starting
 * values, and the copy constructor, which Clone calls, copies this class's fields after the base
 * copy. GetCrossReferenceInformation collects the device addresses the part refers to into one
 * list, and ValidateDeviceAddress checks those addresses against the device kinds they allow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Globals;
using GartaVan.NV4Device;
using WindLDR.Globals;

namespace WindOINV3.CDC
{
    /// <summary>
    /// For the formatters that honour this attribute, all instance fields below are serialized
    /// unless marked NonSerialized, so any field added here becomes part of the saved state as
    /// well.
    /// </summary>
    [Serializable]
    public class CharacterInputCDC : PartCommonDataCDC
    {
        #region Member Variables
        /// <summary>
        /// Screen number (3003~3100)
        /// </summary>
        private short sScreenNo;
        /// <summary>
        /// Coordinate X for parts
        /// </summary>
        private short sCoordX;
        /// <summary>
        /// Coordinate Y for parts
        /// </summary>
        private short sCoordY;
        /// <summary>
        /// No of digits to input
        /// </summary>
        private byte byInputDigits;
        /// <summary>
        /// No of digits to display without interpretation
        /// </summary>
        private byte byDisplayDigits;
        /// <summary>
        /// device address to store data in 
        /// </summary>
        private string strDestinationDevice;
        /// <summary>
        /// Use referesh device feature
        /// </summary>
        private eCheckState eUseRefDevice;
        /// <summary>
        /// Write null character at the last after character string
        /// </summary>
        private eCheckState writeNULLAfterString;

        /// <summary>
        /// Always-entry mode flag. It starts unchecked in the default constructor and is carried
        /// over by the copy constructor.
        /// </summary>
        private eCheckState chkAlwaysEntryModeCharacterInput;

        /// <summary>
        /// Starts at -1 in the default constructor. Apart from its setter, only the copy
        /// constructor assigns it.
        /// </summary>
        private Int32 iSerialId;
        /// <summary>
        /// The four popup fields are not set in the default constructor, so a new part starts with
        /// false flags and a zero width and height until a caller assigns them.
        /// </summary>
        private bool isPopupScreenExist;
        private bool isOverLay;
        private int popUpScreenWidth;
        private int popUpScreenHeight;
        #endregion

        #region Public Properties
        public bool IsPopupScreenExist
        {
            get { return isPopupScreenExist; }
            set { isPopupScreenExist = value; }
        }
        public bool IsOverLay
        {
            get { return isOverLay; }
            set { isOverLay = value; }
        }
        public int PopUpScreenWidth
        {
            get { return popUpScreenWidth; }
            set { popUpScreenWidth = value; }
        }
        public int PopUpScreenHeight
        {
            get { return popUpScreenHeight; }
            set { popUpScreenHeight = value; }
        }
        /// <summary>
        /// Screen number
        /// </summary>
        public short ScreenNo
        {
            get
            {
                return sScreenNo;
            }

            set
            {
                sScreenNo = value;
            }
        }
        /// <summary>
        /// coordX
        /// </summary>
        public short CoordX
        {
            get
            {
                return sCoordX;
            }

            set
            {
                sCoordX = value;
            }
        }
        /// <summary>
        /// Coordinate Y
        /// </summary>
        public short CoordY
        {
            get
            {
                return sCoordY;
            }

            set
            {
                sCoordY = value;
            }
        }
        /// <summary>
        /// input digits
        /// </summary>
        public byte InputDigits
        {
            get
            {
                return byInputDigits;
            }

            set
            {
                byInputDigits = value;
            }
        }
        /// <summary>
        /// Display digits
        /// </summary>
        public byte DisplayDigits
        {
            get
            {
                return byDisplayDigits;
            }

            set
            {
                byDisplayDigits = value;
            }
        }
        /// <summary>
        /// Destination Device
        /// </summary>
        [WNVDeviceAttribute("Support Device", "WORD_RW")]
        public string DestinationDevice
        {
            get
            {
                return strDestinationDevice;
            }

            set
            {
                strDestinationDevice = value;
            }
        }
        /// <summary>
        /// Use referesh
        /// </summary>
        public eCheckState UseRefDevice
        {
            get
            {
                return eUseRefDevice;
            }

            set
            {
                eUseRefDevice = value;
            }
        }
        /// <summary>
        /// Null character (always add null at the end)
        /// </summary>
        public eCheckState WriteNULLAfterString
        {
            get
            {
                return writeNULLAfterString;
            }

            set
            {
                writeNULLAfterString = value;
            }
        }
        /// <summary>
        /// Serial id
        /// </summary>
        public Int32 SerialId
        {
            get
            {
                return iSerialId;
            }

            set
            {
                iSerialId = value;
            }
        }
        /// <summary>
        /// Chk Always entry mode 
        /// </summary>
        public eCheckState ChkAlwaysEntryModeCharacterInput
        {
            get
            {
                return chkAlwaysEntryModeCharacterInput;
            }

            set
            {
                chkAlwaysEntryModeCharacterInput = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public CharacterInputCDC()
        {
            // Part name and entity type mark this object as a character input part. The
            // assignments after them are the values a newly created part starts with.
            PartName = "ChrInput";
            EntityType = eEntityType.E_CHARACTERINPUT;
            // Screen number starts at 3003, the lower end of the range given on the field.
            sScreenNo = 3003;
            sCoordX = 0;
            sCoordY = 0;
            // By default 40 characters are entered while 20 are displayed, so the input length is
            // twice the display length.
            byInputDigits = 40;
            byDisplayDigits = 20;
            // An empty destination still appears in the cross reference list, because
            // GetCrossReferenceInformation adds it without a check.
            strDestinationDevice = string.Empty;
            eUseRefDevice = eCheckState.E_UNCHECKED;
            // Writing a null after the string starts checked, so a new part appends it by default.
            writeNULLAfterString = eCheckState.E_CHECKED;
            TextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
            TextAlignVertical = eTextAlign.E_ALIGN_CENTER;
            iSerialId = -1;
            chkAlwaysEntryModeCharacterInput= eCheckState.E_UNCHECKED;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="objCharacterInputCDC">CharacterInputCDC object</param>        
        public CharacterInputCDC(CharacterInputCDC objCharacterInputCDC) : base(objCharacterInputCDC)
        {
            // Members are read straight from the source, which must therefore be non-null.
            this.ActionMode = objCharacterInputCDC.ActionMode;
            this.ViewMode = objCharacterInputCDC.ViewMode;
            // Every field of this class has to be listed in this constructor, because Clone builds
            // its copy only through it. A field left out would fall back to its type default in
            // the copy.
            this.sScreenNo = objCharacterInputCDC.sScreenNo;
            this.sCoordX = objCharacterInputCDC.sCoordX;
            this.sCoordY = objCharacterInputCDC.sCoordY;
            this.byInputDigits = objCharacterInputCDC.byInputDigits;
            this.byDisplayDigits = objCharacterInputCDC.byDisplayDigits;
            this.strDestinationDevice = objCharacterInputCDC.strDestinationDevice;
            this.eUseRefDevice = objCharacterInputCDC.eUseRefDevice;
            this.writeNULLAfterString = objCharacterInputCDC.writeNULLAfterString;
            this.iSerialId = objCharacterInputCDC.iSerialId;
            this.isInitialized = objCharacterInputCDC.isInitialized;
            this.TextAlignHorizontal = objCharacterInputCDC.TextAlignHorizontal;
            this.TextAlignVertical = objCharacterInputCDC.TextAlignVertical;
            this.chkAlwaysEntryModeCharacterInput = objCharacterInputCDC.chkAlwaysEntryModeCharacterInput;
            isOverLay = objCharacterInputCDC.IsOverLay;
            isPopupScreenExist = objCharacterInputCDC.IsPopupScreenExist;
            popUpScreenWidth = objCharacterInputCDC.PopUpScreenWidth;
            popUpScreenHeight = objCharacterInputCDC.PopUpScreenHeight;
        }
        #endregion Constructors
        #region ICrossReferenceable
        /// <summary>
        /// Gets the cross reference information.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {
            // Starts from the base class's list and appends the part's own addresses in a fixed
            // order. Unset or empty addresses are added as they are, so the result can hold empty
            // strings and repeated entries.
            List<string> lstAddress = new List<string>();

            lstAddress = base.GetCrossReferenceInformation();
            lstAddress.Add(this.Device1);
            lstAddress.Add(this.Device2);
            lstAddress.Add(this.Device3);
            lstAddress.Add(this.strDestinationDevice);
            // The trigger device comes from the format page data whose type is defined on
            // PartCommonDataCDC.
            lstAddress.Add(this.StNumericalCharacterInputFormatPageStruct.TriggerDevice);
            lstAddress.Add(this.SReferenceOrTriggerDevice);
            return lstAddress;
        }

        #endregion ICrossReferenceable

        #region IDeviceAddressValidatable Members
        /// <summary>
        /// Validate the DeviceAddress Properties
        /// </summary>
        /// <param name="validateInfo">Validation Information</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Base addresses are checked first. Then the destination is checked against the
            // WORD_RW kind and the reference or trigger device against WORD_R_RW. Each address is
            // passed by ref so the helper can replace the stored value.
            base.ValidateDeviceAddress(validateInfo);
            Helper.CheckAndRemoveDeviceAddress(ref strDestinationDevice, "WORD_RW", validateInfo, false);
            // The format page data is read into a local, validated, and written back through the
            // property. This keeps the changes its ValidateDeviceAddress makes even when the
            // property returns a copy.
            PartCommonDataCDC.NumericalCharacterInputFormatPageStruct formatPageData = this.StNumericalCharacterInputFormatPageStruct;
            formatPageData.ValidateDeviceAddress(validateInfo);
            this.StNumericalCharacterInputFormatPageStruct = formatPageData;
            // A property cannot be passed by ref, so the value goes through a local and is
            // assigned back afterwards.
            string strRefOrTrigger = SReferenceOrTriggerDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strRefOrTrigger, "WORD_R_RW", validateInfo, false);
            SReferenceOrTriggerDevice = strRefOrTrigger;
        }
        #endregion IDeviceAddressValidatable Members

        #region ICloneable
        /// <summary>
        /// Clone method
        /// </summary>
        public override object Clone()
        {
            // The clone is built by the copy constructor, so it holds exactly the fields that
            // constructor copies.
            return (new CharacterInputCDC(this));
        }
        #endregion ICloneable
    }
}
