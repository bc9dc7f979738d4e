using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Globals;
using GartaVan.NV4Device;



namespace WindOINV3.CDC
{
    /// <summary>
    /// Settings of a numeric-entry part. DestinationDevice keeps a number and StrDestinationDevice
    /// keeps the address text. Only the text is listed in cross references and validated.
    /// </summary>
    [Serializable]
    public class NumericalInputCDC : PartCommonDataCDC
    {
        #region Member Variables
        /// <summary>
        /// screenNo 
        /// </summary>
        private short screenNo;
        /// <summary>
        /// coordinate X
        /// </summary>
        private short coordX;
        /// <summary>
        /// coordinate Y
        /// </summary>
        private short coordY;
        /// <summary>
        /// No of digits
        /// </summary>
        private byte digits;
        /// <summary>
        /// check state for floatingPoints
        /// </summary>
        private eCheckState floatingPoints;
        /// <summary>
        /// floating symbol
        /// </summary>
        private eFloatingSymbol floatingSymbol;
        /// <summary>
        /// no of floating digits
        /// </summary>
        private byte floatingDigits;
        /// <summary>
        /// supress zeroes 
        /// </summary>
        private eCheckState suppresZeros;
        /// <summary>
        /// destinationdevice
        /// </summary>
        private long destinationDevice;
        /// <summary>
        /// destination device string
        /// </summary>
        private string strDestinationDevice;
        /// <summary>
        /// refreshdevice 
        /// </summary>
        private eCheckState useRefDevice;
        /// <summary>
        /// display plus sign
        /// </summary>
        private eCheckState displayPlusSign;
        /// <summary>
        /// disaply minus sign
        /// </summary>
        private eCheckState displayMinusSign;
        /// <summary>
        /// serial id
        /// </summary>
        private Int32 serialId;
        /// <summary>
        /// reference device
        /// </summary>
        private string strReferenceDevice;
        /// <summary>
        /// KPD display mode
        /// </summary>
        private eKPDDisplayMode kPDDisplayMode;
        /// <summary>
        /// error sign on display
        /// </summary>
        private eErrorSign errorSign;
        /// <summary>
        /// not display zero
        /// </summary>
        private eCheckState notDisplayZero;
        /// <summary>
        /// always entry mode
        /// </summary>
        private eCheckState chkAlwaysEntryMode;
        private bool isPopupScreenExist;
        private bool isOverLay;
        private int popUpScreenWidth;
        private int popUpScreenHeight;
        /// <summary>
        /// Copied by the copy constructor but not set in the default constructor, so it starts at
        /// the field default.
        /// </summary>
        private eCheckState chkShowMaxOrMinAutomatically;        
        /// <summary>
        /// The input and display conditions are left null by the default constructor. Code that
        /// reads them must allow for null.
        /// </summary>
        private WindLDR.Globals.ITriggerData inputCondition;
        private WindLDR.Globals.ITriggerData displayCondition;
        #endregion

        #region Public Properties        
        /// <summary>
        /// Gets or sets a value indicating whether this instance is popup screen exist.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is popup screen exist; otherwise, <c>false</c>.
        /// </value>
        public bool IsPopupScreenExist
        {
            get { return isPopupScreenExist; }
            set { isPopupScreenExist = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="NumericalInputCDC"/> is over lay.
        /// </summary>
        /// <value>
        ///   <c>true</c> if over lay; otherwise, <c>false</c>.
        /// </value>
        public bool IsOverLay
        {
            get { return isOverLay; }
            set { isOverLay = value; }
        }
        /// <summary>
        /// Gets or sets the width of the pop up screen.
        /// </summary>
        /// <value>
        /// The width of the pop up screen.
        /// </value>
        public int PopUpScreenWidth
        {
            get { return popUpScreenWidth; }
            set { popUpScreenWidth = value; }
        }
        /// <summary>
        /// Gets or sets the height of the pop up screen.
        /// </summary>
        /// <value>
        /// The height of the pop up screen.
        /// </value>
        public int PopUpScreenHeight
        {
            get { return popUpScreenHeight; }
            set { popUpScreenHeight = value; }
        }
        /// <summary>
        /// Screen no of numerical input
        /// </summary>
        public short ScreenNo
        {
            get
            {
                return screenNo;
            }

            set
            {
                screenNo = value;
            }
        }
        /// <summary>
        /// X Coordinate
        /// </summary>
        public short CoordX
        {
            get
            {
                return coordX;
            }

            set
            {
                coordX = value;
            }
        }
        /// <summary>
        /// Y Coordinate
        /// </summary>
        public short CoordY
        {
            get
            {
                return coordY;
            }

            set
            {
                coordY = value;
            }
        }
        /// <summary>
        /// floating points check state
        /// </summary>
        public eCheckState FloatingPoints
        {
            get
            {
                return floatingPoints;
            }

            set
            {
                floatingPoints = value;
            }
        }
        /// <summary>
        /// No of digits 
        /// </summary>
        public byte Digits
        {
            get
            {
                return digits;
            }

            set
            {
                digits = value;
            }
        }
        /// <summary>
        /// floating symbol type
        /// </summary>
        public eFloatingSymbol FloatingSymbol
        {
            get
            {
                return floatingSymbol;
            }

            set
            {
                floatingSymbol = value;
            }
        }
        /// <summary>
        /// no of floating digits
        /// </summary>
        public byte FloatingDigits
        {
            get
            {
                return floatingDigits;
            }

            set
            {
                floatingDigits = value;
            }
        }
        /// <summary>
        /// supress zeros check state
        /// </summary>
        public eCheckState SuppresZeros
        {
            get
            {
                return suppresZeros;
            }

            set
            {
                suppresZeros = value;
            }
        }
        /// <summary>
        /// not display zero check state
        /// </summary>
        public eCheckState NotDisplayZero
        {
            get
            {
                return notDisplayZero;
            }

            set
            {
                notDisplayZero = value;
            }
        }
        /// <summary>
        /// always entry mode check state
        /// </summary>
        public eCheckState ChkAlwaysEntryMode
        {
            get
            {
                return chkAlwaysEntryMode;
            }

            set
            {
                chkAlwaysEntryMode = value;
            }
        }
        /// <summary>
        /// Destionation device
        /// </summary>
        public long DestinationDevice
        {
            get
            {
                return destinationDevice;
            }

            set
            {
                destinationDevice = value;
            }
        }
        /// <summary>
        /// destination device
        /// </summary>
        [WNVDeviceAttribute("Support Device", "WORD_RW")]
        public string StrDestinationDevice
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
        /// use referesh device
        /// </summary>
        public eCheckState UseRefDevice
        {
            get
            {
                return useRefDevice;
            }

            set
            {
                useRefDevice = value;
            }
        }
        /// <summary>
        /// serial id
        /// </summary>
        public Int32 SerialId
        {
            get
            {
                return serialId;
            }

            set
            {
                serialId = value;
            }
        }
        /// <summary>
        /// Reference device
        /// </summary>
        [WNVDeviceAttribute ("Support Device")]
        public string StrReferenceDevice
        {
            get
            {
                return strReferenceDevice;
            }

            set
            {
                strReferenceDevice = value;
            }
        }
        /// <summary>
        /// KPD display mode
        /// </summary>
        public eKPDDisplayMode KPDDisplayMode
        {
            get
            {
                return kPDDisplayMode;
            }

            set
            {
                kPDDisplayMode = value;
            }
        }
        /// <summary>
        /// display plus sign
        /// </summary>
        public eCheckState DisplayPlusSign
        {
            get
            {
                return displayPlusSign;
            }

            set
            {
                displayPlusSign = value;
            }
        }
        /// <summary>
        /// display minus sign
        /// </summary>
        public eCheckState DisplayMinusSign
        {
            get
            {
                return displayMinusSign;
            }

            set
            {
                displayMinusSign = value;
            }
        }
        /// <summary>
        /// error sign
        /// </summary>
        public eErrorSign ErrorSign
        {
            get
            {
                return errorSign;
            }

            set
            {
                errorSign = value;
            }
        }

        /// <summary>
        /// chkShowMaxOrMinAutomatically button state
        /// </summary>
        public eCheckState ChkShowMaxOrMinAutomatically
        {
            get
            {
                return chkShowMaxOrMinAutomatically;
            }

            set
            {
                chkShowMaxOrMinAutomatically = value;
            }
        }

        /// <summary>
        /// Set to an empty string by the default constructor, so a new part never holds null here.
        /// </summary>
        public string TextMessage { get; set; }

        /// <summary>
        /// Input Condition
        /// </summary>
        public WindLDR.Globals.ITriggerData InputCondition
        {
            get
            {
                return inputCondition;
            }

            set
            {
                inputCondition = value;
            }
        }
        /// <summary>
        /// Display Condition
        /// </summary>
        public WindLDR.Globals.ITriggerData DisplayCondition
        {
            get
            {
                return displayCondition;
            }

            set
            {
                displayCondition = value;
            }
        }
        /// <summary>
        /// Image Size List for Fixed Bitmap Overlay section
        /// </summary>
        public List<Size> BmpSizeList
        {
            get
            {
                return bmpSizeList;
            }

            set
            {
                bmpSizeList = value;
            }
        }
        /// <summary>
        /// Image Size List
        /// </summary>
        List<Size> bmpSizeList = new List<Size>();
        #endregion

        #region Constructors
        /// <summary>
        /// Starts at 1 and is not copied by the copy constructor, so a clone always has 1 here.
        /// </summary>
        public int textId = 1;
        /// <summary>
        /// Default Constructor
        /// </summary>
        public NumericalInputCDC()
        {
            // Defaults: decimal display of a 16-bit value with 5 digits and no decimal point,
            // zeros suppressed, text right aligned and centered vertically.
            PartName = "NumInput";
            EntityType = eEntityType.E_NUMERICINPUT;
            // The default screen number is 3001.
            screenNo = 3001;
            coordX = 0;
            coordY = 0;
            // DisplayType and DataType are set in the default constructor only. The copy
            // constructor leaves them to the base copy.
            DisplayType = eDisplayType.E_DECIMAL_DISPLAY;
            DataType = eDataType.E_DT_BIN16_PLUS;
            floatingPoints = eCheckState.E_UNCHECKED;
            digits = 5;
            floatingSymbol = eFloatingSymbol.E_PERIOD_SYMBOL;
            floatingDigits = 0;
            suppresZeros = eCheckState.E_CHECKED;
            destinationDevice = 0;
            strDestinationDevice = string.Empty;
            strReferenceDevice = string.Empty;
            useRefDevice = eCheckState.E_UNCHECKED;
            chkAlwaysEntryMode = eCheckState.E_UNCHECKED;
            // The serial id starts at 0 here but at -1 in the character part.
            serialId = 0;
            KPDDisplayMode = eKPDDisplayMode.E_USE_NUMERICAL_INPUT;
            errorSign = eErrorSign.E_QUESTION;
            DisplayMinusSign = eCheckState.E_UNCHECKED;
            DisplayPlusSign = eCheckState.E_UNCHECKED;
            NotDisplayZero = eCheckState.E_UNCHECKED;
            TextMessage = "";
            // The ON label color is set to black for this part only.
            ONLabelColor = Color.Black;
            TextAlignVertical = eTextAlign.E_ALIGN_CENTER;
            TextAlignHorizontal = eTextAlign.E_ALIGN_RIGHT;
            FontIndex = 0;
            chkShowMaxOrMinAutomatically = eCheckState.E_UNCHECKED;
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        public NumericalInputCDC(NumericalInputCDC objNumericalInputCDC) : base(objNumericalInputCDC)
        {
            // Base settings come from the base copy constructor. Only the fields of this class are
            // copied below.
            this.screenNo = objNumericalInputCDC.screenNo;
            this.coordX = objNumericalInputCDC.coordX;
            this.coordY = objNumericalInputCDC.coordY;
            this.floatingPoints = objNumericalInputCDC.floatingPoints;
            this.digits = objNumericalInputCDC.digits;
            this.floatingSymbol = objNumericalInputCDC.floatingSymbol;
            this.floatingDigits = objNumericalInputCDC.floatingDigits;
            this.suppresZeros = objNumericalInputCDC.suppresZeros;
            this.destinationDevice = objNumericalInputCDC.destinationDevice;
            this.strDestinationDevice = objNumericalInputCDC.strDestinationDevice;
            this.useRefDevice = objNumericalInputCDC.useRefDevice;
            this.chkAlwaysEntryMode = objNumericalInputCDC.chkAlwaysEntryMode;
            this.strReferenceDevice = objNumericalInputCDC.strReferenceDevice;
            this.serialId = objNumericalInputCDC.serialId;
            this.KPDDisplayMode = objNumericalInputCDC.KPDDisplayMode;
            this.errorSign = objNumericalInputCDC.errorSign;
            this.DisplayMinusSign = objNumericalInputCDC.DisplayMinusSign;
            this.DisplayPlusSign = objNumericalInputCDC.DisplayPlusSign;
            this.NotDisplayZero = objNumericalInputCDC.NotDisplayZero;
            this.TextMessage = objNumericalInputCDC.TextMessage;
            this.isOverLay = objNumericalInputCDC.IsOverLay;
            this.isPopupScreenExist = objNumericalInputCDC.IsPopupScreenExist;
            this.popUpScreenWidth = objNumericalInputCDC.PopUpScreenWidth;
            this.popUpScreenHeight = objNumericalInputCDC.PopUpScreenHeight;
            this.chkShowMaxOrMinAutomatically = objNumericalInputCDC.ChkShowMaxOrMinAutomatically;
            // The conditions are shared with the source, not copied, so changing one condition
            // object changes it in both parts.
            this.inputCondition = objNumericalInputCDC.inputCondition;
            this.displayCondition = objNumericalInputCDC.displayCondition;
            // The clone gets its own copy of the size list.
            this.bmpSizeList = objNumericalInputCDC.bmpSizeList == null ? null : new List<Size>(objNumericalInputCDC.bmpSizeList);
        }
        #endregion Constructors

        #region ICloneable Members
        /// <summary>
        /// Clone method
        /// </summary>
        public override object Clone()
        {
            return (new NumericalInputCDC(this));
        }
        #endregion ICloneable Members

        #region ICrossReferenceable Members
        /// <summary>
        /// Gets the cross reference information.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {
            List<string> lstAddress = new List<string>();
            // The new list made above is discarded and the base result is used instead.
            lstAddress = base.GetCrossReferenceInformation();
            lstAddress.Add(this.Device1);
            lstAddress.Add(this.Device2);
            lstAddress.Add(this.Device3);
            // Only the address text is listed here; the numeric DestinationDevice is not.
            lstAddress.Add(this.StrDestinationDevice);
            lstAddress.Add(this.StrReferenceDevice);
            lstAddress.Add(this.SReferenceOrTriggerDevice);
            // The over struct adds report, max and min addresses. They are listed here and
            // validated through commonDataOverStruct.ValidateDeviceAddress.
            lstAddress.Add(this.commonDataOverStruct.ReportDevice);
            lstAddress.Add(this.commonDataOverStruct.MaxDevice);
            lstAddress.Add(this.commonDataOverStruct.MinDevice);
            return lstAddress;
        }


        #endregion ICrossReferenceable Members

        #region IDeviceAddressValidatable Members
        /// <summary>
        /// Validate the DeviceAddress Properties
        /// </summary>
        /// <param name="validateInfo">Validation Information</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);
            // The destination must allow word writes, because the entered value is stored there.
            Helper.CheckAndRemoveDeviceAddress(ref strDestinationDevice, "WORD_RW", validateInfo, false);
            // The reference device is only read, so a read-only word address also passes.
            Helper.CheckAndRemoveDeviceAddress(ref strReferenceDevice, "WORD_R_RW", validateInfo, false);
            commonDataOverStruct.ValidateDeviceAddress(validateInfo);
        }
        #endregion IDeviceAddressValidatable Members
    }
}
