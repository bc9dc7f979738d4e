/*
 * Holds the editable settings of two screen parts, a numeric display and a picture display, plus a
 * small record that pairs a display text with a data type and a min/max range. Each part class
 * keeps its settings in private fields behind plain pass-through properties, sets defaults in its
 * parameterless constructor, and copies itself through a copy constructor that Clone calls after
 * the base class has copied inherited state. GetCrossReferenceInformation takes the list built by
 * the base class and appends device address strings in a fixed order, without filtering.
 * ValidateDeviceAddress runs the base check first and then passes device address fields by
 * reference to CDC.Helper.CheckAndRemoveDeviceAddress with the WORD_R_RW type string. The two part
 * classes share no state with each other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using System.Drawing;
namespace WindOINV3.Common.CDC.DataDisplayCDC
{
    using CDC = WindOINV3.CDC;

    #region NumericDisplayCDC
    /// <summary>
    /// NumericDisplayCDC的主体的实现类
    /// </summary>
    [Serializable]
    public class NumericDisplayCDC : WindOINV3.CDC.PartCommonDataCDC
    {
        #region private attributes
        /// <summary>
        /// Backing fields for the properties below. The initializers give the values a field holds
        /// before the constructor body runs, and the parameterless constructor then assigns many of
        /// them again.
        /// </summary>
        private CDC.eDisplayType displayType;
        /// <summary>
        /// Backs EntityTypeProp, which uses new to hide the inherited property of the same name.
        /// Code holding a base-typed reference reaches the base member, while code typed as
        /// NumericDisplayCDC reads this field.
        /// </summary>
        private CDC.eEntityType entityType = CDC.eEntityType.E_NUMERICALDISPLAY;
        private CDC.eDataType dataType;
        private CDC.eFloatingSymbol floatingSymbol;
        private int byDigits = 5;
        private CDC.eCheckState floatingPoints;
        /// <summary>
        /// Initialized to 1 here, but the parameterless constructor sets it to 0, so a
        /// default-constructed part starts with 0 floating digits.
        /// </summary>
        private int byFloatingDigits = 1;
        private CDC.eCheckState suppresZeros = CDC.eCheckState.E_CHECKED;
        private CDC.eDisplayMethod displayMethod;
        private int displayDevice;
        private int referenceDevice;
        private CDC.eTextAlign textAlign = CDC.eTextAlign.E_ALIGN_RIGHT;
        private CDC.eCheckState displayPositiveSign;
        private CDC.eCheckState displayNegativeSign;
        private string destinationDevice;
        private CDC.eCheckState displayZeros;
        private string displayDeviceAddr;
        private CDC.eCheckState useReferenceDevice;
        private CDC.eErrorSign errorSign;
        private string referenceDeviceAddr;
        /// <summary>
        /// Starts at 1 and, unlike most fields, is not reassigned by the parameterless constructor.
        /// The copy constructor carries it over through TextID.
        /// </summary>
        private int textId = 1;
        /// <summary>
        /// Trigger settings held by reference. The copy constructor assigns these references
        /// directly, so a clone and its source point at the same trigger objects.
        /// </summary>
        private ITriggerData inputCondition;
        private ITriggerData displayCondition;

        /// <summary>
        /// Starts as an empty list at declaration and is not touched by the parameterless
        /// constructor. The setter can replace it with any list, including null, and the copy
        /// constructor then keeps null as null.
        /// </summary>
        private List<Size> bmpSizeList = new List<Size>();

        #endregion

        #region public Property
        /// <summary>
        /// Custom ASCII message character entry
        /// </summary>
        public string TextMessage { get; set; }
        /// <summary>
        /// Custom ASCII message character entry
        /// </summary>
        public int TextID { get { return this.textId; } set { this.textId = value; } }
        /// <summary>
        /// Indicates the No Data Error indication to use if the data is not BCD.
        /// </summary>
        public CDC.eErrorSign ErrorSign { get { return this.errorSign; } set { this.errorSign = value; } }
        /// <summary>
        /// When checked, the negative sign (-) and the display reference device data are displayed to the right of the digits. 
        /// When not checked, the negative sign (-) is displayed anywhere within the digits.
        /// </summary>
        public CDC.eCheckState UseReferenceDevice { get { return this.useReferenceDevice; } set { this.useReferenceDevice = value; } }
        /// <summary>
        /// Enter numerical data display device address "WORD_R_RW" type bits.
        /// No decimal values required - Refer to the HMI Database Reference Manual. (Optional)
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string DisplayDeviceAddr { get { return this.displayDeviceAddr; } set { this.displayDeviceAddr = value; } }
        /// <summary>
        /// Enter the reference device "WORD_R_RW" type bits.
        /// No decimal values required - Refer to the HMI Database Reference Manual. (Optional)
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string ReferenceDeviceAddr { get { return this.referenceDeviceAddr; } set { this.referenceDeviceAddr = value; } }
        /// <summary>
        /// Displays zeros when the Numerical Displays Digit control bit is unchecked. 
        /// Suppresses zeros when the control bit is checked.
        /// </summary>
        public CDC.eCheckState DisplayZeros { get { return this.displayZeros; } set { this.displayZeros = value; } }
        /// <summary>
        /// Destination device address.
        /// </summary>
        public string DestinationDevice { get { return this.destinationDevice; } set { this.destinationDevice = value; } }
        /// <summary>
        /// This check marks denotes a negative number.
        /// </summary>
        public CDC.eCheckState DisplayNegativeSign { get { return this.displayNegativeSign; } set { this.displayNegativeSign = value; } }
        /// <summary>
        /// This check marks denotes a positive number.
        /// </summary>
        public CDC.eCheckState DisplayPositiveSign { get { return this.displayPositiveSign; } set { this.displayPositiveSign = value; } }
        /// <summary>
        /// Text alignment method.
        /// </summary>
        public CDC.eTextAlign TextAlign { get { return this.textAlign; } set { this.textAlign = value; } }
        /// <summary>
        /// Referenced device address.
        /// </summary>
        public int ReferenceDevice { get { return this.referenceDevice; } set { this.referenceDevice = value; } }
        /// <summary>
        /// Displayed device address.
        /// </summary>
        public int DisplayDevice { get { return this.displayDevice; } set { this.displayDevice = value; } }
        /// <summary>
        /// Direct Display method.
        /// </summary>
        public CDC.eDisplayMethod DisplayMethod { get { return this.displayMethod; } set { this.displayMethod = value; } }
        /// <summary>
        /// Suppress_Zeros.
        /// </summary>
        public CDC.eCheckState SuppresZeros { get { return this.suppresZeros; } set { this.suppresZeros = value; } }
        /// <summary>
        /// Floating digits.
        /// </summary>
        public int ByFloatingDigits { get { return this.byFloatingDigits; } set { this.byFloatingDigits = value; } }
        /// <summary>
        /// Floating_Points.
        /// </summary>
        public CDC.eCheckState FloatingPoints { get { return this.floatingPoints; } set { this.floatingPoints = value; } }
        /// <summary>
        /// Digits.
        /// </summary>
        public int ByDigits { get { return this.byDigits; } set { this.byDigits = value; } }
        /// <summary>
        /// Floating_Symbol.
        /// </summary>
        public CDC.eFloatingSymbol FloatingSymbol { get { return this.floatingSymbol; } set { this.floatingSymbol = value; } }
        /// <summary>
        /// Display Type.
        /// </summary>
        public CDC.eDisplayType DisplayTypeProp { get { return this.displayType; } set { this.displayType = value; } }
        /// <summary>
        /// Entity Type.
        /// </summary>
        public new CDC.eEntityType EntityTypeProp { get { return this.entityType; } set { this.entityType = value; } }
        /// <summary>
        /// Input Condition.
        /// </summary>
        public ITriggerData InputCondition { get { return this.inputCondition; } set { this.inputCondition = value; } }
        /// <summary>
        /// Display Condition.
        /// </summary>
        public ITriggerData DisplayCondition { get { return this.displayCondition; } set { this.displayCondition = value; } }


        /// <summary>
        /// Returns the live list rather than a copy, so a caller that adds or removes sizes changes
        /// this part's own list.
        /// </summary>
        public List<Size> BmpSizeList { get { return this.bmpSizeList; } set { this.bmpSizeList = value; } }
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public NumericDisplayCDC()
        {
            // The default part name is looked up through XMLResourceManager.Default with the key
            // NumDisplay. The next three lines set inherited members before the part's own
            // defaults are assigned.
            this.PartName = XMLResourceManager.Default.GetMLString("NumDisplay");
            this.EntityType = CDC.eEntityType.E_NUMERICALDISPLAY;
            ActionMode = CDC.eActionMode.E_SET;
            this.ViewMode = CDC.eViewMode.E_BUTTON;

            // entityType already holds this value from its initializer. Assigning it here keeps
            // the hidden EntityTypeProp equal to the inherited EntityType set above.
            entityType = CDC.eEntityType.E_NUMERICALDISPLAY;
            DisplayType = CDC.eDisplayType.E_DECIMAL_DISPLAY;
            DataType = CDC.eDataType.E_DT_BIN16_PLUS;
            floatingSymbol = CDC.eFloatingSymbol.E_PERIOD_SYMBOL;
            byDigits = 5;
            floatingPoints = CDC.eCheckState.E_UNCHECKED;
            byFloatingDigits = 0;
            suppresZeros = CDC.eCheckState.E_CHECKED;
            displayMethod = CDC.eDisplayMethod.E_DIRECT;
            displayDevice = 0;
            referenceDevice = 0;
            textAlign = CDC.eTextAlign.E_ALIGN_RIGHT;

            // Inherited alignment is centred vertically and right-aligned horizontally, which
            // matches the textAlign field set just above.
            TextAlignVertical = CDC.eTextAlign.E_ALIGN_CENTER;
            TextAlignHorizontal = CDC.eTextAlign.E_ALIGN_RIGHT;

            displayPositiveSign = CDC.eCheckState.E_UNCHECKED;
            displayNegativeSign = CDC.eCheckState.E_CHECKED;

            destinationDevice = "";
            displayZeros = CDC.eCheckState.E_UNCHECKED;
            errorSign = CDC.eErrorSign.E_QUESTION;
            TextMessage = string.Empty;
            ONLabelColor = System.Drawing.Color.Black;
            FontIndex = 0;
            // The address strings start empty rather than null. GetCrossReferenceInformation
            // therefore appends empty strings for them, and the by-ref calls in
            // ValidateDeviceAddress receive a non-null value.
            this.displayDeviceAddr = String.Empty;
            this.referenceDeviceAddr = String.Empty;
        }
        /// <summary>
        /// Copy constructor behind Clone. The base constructor copies inherited state first, and
        /// this body then copies the numeric display settings from the source.
        /// </summary>
        public NumericDisplayCDC(NumericDisplayCDC numericalDisplayCDC) : base(numericalDisplayCDC)
        {
            if (this != numericalDisplayCDC)
            {
                // EntityType is set to the fixed numeric display value instead of being read from
                // the source. The hidden EntityTypeProp, by contrast, is copied from the source's
                // field.
                this.EntityType = CDC.eEntityType.E_NUMERICALDISPLAY;
                this.EntityTypeProp = numericalDisplayCDC.EntityTypeProp;
                // The copy mixes properties and fields. The properties are plain pass-throughs to
                // the same fields, so either form copies the same value.
                this.DisplayTypeProp = numericalDisplayCDC.DisplayTypeProp;
                this.floatingSymbol = numericalDisplayCDC.floatingSymbol;
                this.byDigits = numericalDisplayCDC.byDigits;
                this.floatingPoints = numericalDisplayCDC.floatingPoints;
                this.byFloatingDigits = numericalDisplayCDC.byFloatingDigits;
                this.suppresZeros = numericalDisplayCDC.suppresZeros;
                this.displayMethod = numericalDisplayCDC.displayMethod;
                this.displayDevice = numericalDisplayCDC.displayDevice;
                this.referenceDevice = numericalDisplayCDC.referenceDevice;
                this.TextAlign = numericalDisplayCDC.TextAlign;
                this.displayPositiveSign = numericalDisplayCDC.displayPositiveSign;
                this.displayNegativeSign = numericalDisplayCDC.displayNegativeSign;
                this.DestinationDevice = numericalDisplayCDC.DestinationDevice;
                this.displayZeros = numericalDisplayCDC.displayZeros;
                this.DisplayDeviceAddr = numericalDisplayCDC.DisplayDeviceAddr;
                this.UseReferenceDevice = numericalDisplayCDC.UseReferenceDevice;
                this.ErrorSign = numericalDisplayCDC.ErrorSign;
                this.ReferenceDeviceAddr = numericalDisplayCDC.ReferenceDeviceAddr;
                this.TextMessage = numericalDisplayCDC.TextMessage;
                this.TextID = numericalDisplayCDC.TextID;
                // Only the references are copied, so the new part and its source share the same
                // ITriggerData objects. A change made to a trigger through one part is seen
                // through the other.
                this.inputCondition = numericalDisplayCDC.inputCondition;
                this.displayCondition = numericalDisplayCDC.displayCondition;
                // The clone gets its own copy of the size list.
                this.bmpSizeList = numericalDisplayCDC.bmpSizeList == null ? null : new List<Size>(numericalDisplayCDC.bmpSizeList);

            }
        }
        /// <summary>
        /// Clone func.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Delegates to the copy constructor. The clone therefore gets its own bmpSizeList but
            // shares inputCondition and displayCondition with this part.
            return new NumericDisplayCDC(this);
        }
        /// <summary>
        /// Get CrossReference Information
        /// </summary>
        /// <returns></returns>
        public override List<string> GetCrossReferenceInformation()
        {
            // Takes the base class list and appends ten addresses in a fixed order: the inherited
            // Device1 to Device3, this part's destination and reference addresses, the inherited
            // SReferenceOrTriggerDevice, three values from commonDataOverStruct, and the display
            // address. Duplicates and empty strings are kept, so a default-constructed part adds
            // at least three empty strings, one each for DestinationDevice, ReferenceDeviceAddr
            // and DisplayDeviceAddr.
            List<string> lsList = base.GetCrossReferenceInformation();
            lsList.Add(this.Device1);
            lsList.Add(this.Device2);
            lsList.Add(this.Device3);
            lsList.Add(this.DestinationDevice);
            lsList.Add(this.ReferenceDeviceAddr);
            lsList.Add(this.SReferenceOrTriggerDevice);
            // commonDataOverStruct is an inherited member that is read directly. It must be
            // non-null at this point, or these three Add calls throw NullReferenceException.
            lsList.Add(this.commonDataOverStruct.ReportDevice);
            lsList.Add(this.commonDataOverStruct.MinDevice);
            lsList.Add(this.commonDataOverStruct.MaxDevice);
            lsList.Add(this.DisplayDeviceAddr);

            return lsList;
        }

        /// <summary>
        /// Checks the two string address fields this class owns, after the base class has run its
        /// own checks.
        /// </summary>
        public override void ValidateDeviceAddress(CDC.ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);
            // The fields are passed by ref, which a property cannot be, so the helper can
            // overwrite the stored address in place. Both calls use the same WORD_R_RW type string
            // and false flag.
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.displayDeviceAddr, "WORD_R_RW", validateInfo, false);
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.referenceDeviceAddr, "WORD_R_RW", validateInfo, false);

            // The nested commonDataOverStruct validates its own devices last, after this part's
            // fields. As in GetCrossReferenceInformation, it must be non-null when this line runs.
            commonDataOverStruct.ValidateDeviceAddress(validateInfo);
        }



    #endregion

    }

    #region PictureDisplayCDC
    /// <summary>
    /// Settings for a picture display part built on the label part base. It holds the switching
    /// method, a trigger device, picture lists, optional position, size and rotation settings, and
    /// value, angle and centre-point ranges, each paired with an eMinMaxMode.
    /// </summary>
    [Serializable]
    public class PictureDisplayCDC : CDC.PartLabelCDC
    {

        #region private attributes
        private CDC.eSwitchingMethod switchingMethod;
        private string triggerDevice;
        private int interval;
        private CDC.eCheckState repeat;
        private CDC.eCheckState flash;
        private CDC.eCheckState dynamicPosition;
        /// <summary>
        /// Position and size devices come in X/Y and width/height pairs.
        /// GetCrossReferenceInformation and ValidateDeviceAddress use these names whatever the
        /// dynamicPosition and dynamicSize check states hold.
        /// </summary>
        private string dynamicPostionXDevice;
        private string dynamicPostionYDevice;
        private CDC.eCheckState dynamicSize;
        private string dynamicSizeWDevice;
        private string dynamicSizeHDevice;
        /// <summary>
        /// Three separate lists. The copy constructor rebuilds each one as a new list, so a clone's
        /// lists can be edited without touching the source's lists.
        /// </summary>
        private List<ushort> settingsPictureIDList;
        private List<string> settingsPictureNameList;
        private List<string> settingsPictureLibList;
        private CDC.eCheckState dynamicRotation;
        private string sourceDeviceName;
        private CDC.eDataType dataType;
        private CDC.eCheckState useCustomSettings;
        private CDC.eMinMaxMode valueRangeMethod;
        /// <summary>
        /// The value range bounds exist as three pairs of types: int, uint and double. The
        /// parameterless constructor gives every pair 0 to 360, and the copy constructor copies all
        /// three pairs whatever dataType holds.
        /// </summary>
        private int valueRangeMax;
        private int valueRangeMin;
        private uint valueRangeMaxU;
        private uint valueRangeMinU;
        private double valueRangeMaxF;
        private double valueRangeMinF;
        /// <summary>
        /// Device names for the lower and upper value bound. Like every other string device field
        /// in this class, they are appended by GetCrossReferenceInformation and checked in
        /// ValidateDeviceAddress.
        /// </summary>
        private string valueRangeMaxDeviceName;
        private string valueRangeMinDeviceName;
        /// <summary>
        /// The angle and centre-point settings follow the same shape as the value range: an
        /// eMinMaxMode, fixed numbers, and a pair of device names.
        /// </summary>
        private CDC.eMinMaxMode angleRangeMethod;
        private int angleRangeStart;
        private int angleRangeEnd;
        private string angleRangeStartDeviceName;
        private string angleRangeEndDeviceName;
        private CDC.eMinMaxMode centerPointMethod;
        private int centerPtX;
        private int centerPtY;
        private string centerPtXDeviceName;
        private string centerPtYDeviceName;
        #endregion

        #region public Property

        /// <summary>
        /// 切换方式
        /// </summary>
        public CDC.eSwitchingMethod SwitchingMethod { get { return this.switchingMethod; } set { this.switchingMethod = value; } }
        /// <summary>
        /// 触发设备 其中  E_WHEN_DATA_CHANGES 不需要
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string TriggerDevice { get { return this.triggerDevice; } set { this.triggerDevice = value; } }
        /// <summary>
        /// 预计画面显示停留时间
        /// </summary>
        public int Interval { get { return this.interval; } set { this.interval = value; } }
        /// <summary>
        /// 重复
        /// </summary>
        public CDC.eCheckState Repeat { get { return this.repeat; } set { this.repeat = value; } }
        /// <summary>
        /// Flash has no description of its own. It starts unchecked and is copied like the
        /// neighbouring check states.
        /// </summary>
        public CDC.eCheckState Flash { get { return this.flash; } set { this.flash = value; } }
        /// <summary>
        /// 动态位置
        /// </summary>
        public CDC.eCheckState DynamicPosition { get { return this.dynamicPosition; } set { this.dynamicPosition = value; } }
        /// <summary>
        /// 位置X值设备,里面是不需要纯位地址的，如果有纯位地址会告警
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string DynamicPostionXDevice { get { return this.dynamicPostionXDevice; } set { this.dynamicPostionXDevice = value; } }
        /// <summary>
        /// 位置Y值设备
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string DynamicPostionYDevice { get { return this.dynamicPostionYDevice; } set { this.dynamicPostionYDevice = value; } }
        /// <summary>
        /// 动态尺寸
        /// </summary>
        public CDC.eCheckState DynamicSize { get { return this.dynamicSize; } set { this.dynamicSize = value; } }
        /// <summary>
        /// 宽度值设备
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string DynamicSizeWDevice { get { return this.dynamicSizeWDevice; } set { this.dynamicSizeWDevice = value; } }
        /// <summary>
        /// 高度值设备
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string DynamicSizeHDevice { get { return this.dynamicSizeHDevice; } set { this.dynamicSizeHDevice = value; } }
        /// <summary>
        /// 预设画面ID
        /// </summary>
        public List<ushort> SettingsPictureIDList { get { return this.settingsPictureIDList; } set { this.settingsPictureIDList = value; } }
        /// <summary>
        /// 预设画面名,当切换方式选择【数据变化时】从此链表取画面名
        /// </summary>
        public List<string> SettingsPictureNameList { get { return this.settingsPictureNameList; } set { this.settingsPictureNameList = value; } }
        /// <summary>
        /// 预设画面路径
        /// </summary>
        public List<string> SettingsPictureLibList { get { return this.settingsPictureLibList; } set { this.settingsPictureLibList = value; } }
        /// <summary>
        /// 图片动态旋转
        /// </summary>
        public CDC.eCheckState DynamicRotation { get { return this.dynamicRotation; } set { this.dynamicRotation = value; } }
        /// <summary>
        /// 当使用当数据变化触发方式（E_WHEN_DATA_CHANGES）时，要监控的设备
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string SourceDeviceName { get { return this.sourceDeviceName; } set { this.sourceDeviceName = value; } }
        /// <summary>
        /// 数据类型
        /// </summary>
        public CDC.eDataType DataType { get { return this.dataType; } set { this.dataType = value; } }
        /// <summary>
        /// 使用自定义设置
        /// </summary>
        public CDC.eCheckState UseCustomSettings { get { return this.useCustomSettings; } set { this.useCustomSettings = value; } }
        /// <summary>
        /// 范围设置方式
        /// </summary>
        public CDC.eMinMaxMode ValueRangeMethod { get { return this.valueRangeMethod; } set { this.valueRangeMethod = value; } }
        /// <summary>
        /// 范围设置方式为 （E_VALUE_MINMAX）时设置的有效范围Max值
        /// </summary>
        public int ValueRangeMax { get { return this.valueRangeMax; } set { this.valueRangeMax = value; } }
        /// <summary>
        /// 范围设置方式为 （E_VALUE_MINMAX）时设置的有效范围Min值
        /// </summary>
        public int ValueRangeMin { get { return this.valueRangeMin; } set { this.valueRangeMin = value; } }
        /// <summary>
        /// 范围设置方式为 （E_VALUE_MINMAX）时设置的有效范围Max值
        /// </summary>
        public uint ValueRangeMaxU { get { return this.valueRangeMaxU; } set { this.valueRangeMaxU = value; } }
        /// <summary>
        /// 范围设置方式为 （E_VALUE_MINMAX）时设置的有效范围Min值
        /// </summary>
        public uint ValueRangeMinU { get { return this.valueRangeMinU; } set { this.valueRangeMinU = value; } }
        /// <summary>
        /// 范围设置方式为 （E_VALUE_MINMAX）时设置的有效范围Max值
        /// </summary>
        public double ValueRangeMaxF { get { return this.valueRangeMaxF; } set { this.valueRangeMaxF = value; } }
        /// <summary>
        /// 范围设置方式为 （E_VALUE_MINMAX）时设置的有效范围Min值
        /// </summary>
        public double ValueRangeMinF { get { return this.valueRangeMinF; } set { this.valueRangeMinF = value; } }
        /// <summary>
        /// 自定义范围方式时用的到参考设备
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string ValueRangeMaxDeviceName { get { return this.valueRangeMaxDeviceName; } set { this.valueRangeMaxDeviceName = value; } }
        /// <summary>
        /// 自定义范围方式时用的到参考设备
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string ValueRangeMinDeviceName { get { return this.valueRangeMinDeviceName; } set { this.valueRangeMinDeviceName = value; } }
        /// <summary>
        /// 角度范围设置方式
        /// </summary>
        public CDC.eMinMaxMode AngleRangeMethod { get { return this.angleRangeMethod; } set { this.angleRangeMethod = value; } }
        /// <summary>
        /// 角度值起始范围
        /// </summary>
        public int AngleRangeStart { get { return this.angleRangeStart; } set { this.angleRangeStart = value; } }
        /// <summary>
        /// 角度值结束范围
        /// </summary>
        public int AngleRangeEnd { get { return this.angleRangeEnd; } set { this.angleRangeEnd = value; } }
        /// <summary>
        /// 角度值起始范围设备名
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string AngleRangeStartDeviceName { get { return this.angleRangeStartDeviceName; } set { this.angleRangeStartDeviceName = value; } }
        /// <summary>
        /// 角度值结束范围设备名
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string AngleRangeEndDeviceName { get { return this.angleRangeEndDeviceName; } set { this.angleRangeEndDeviceName = value; } }
        /// <summary>
        /// 中心点X，Y方式值设置范围方式
        /// </summary>
        public CDC.eMinMaxMode CenterPointMethod { get { return this.centerPointMethod; } set { this.centerPointMethod = value; } }
        /// <summary>
        /// 中心点X值
        /// </summary>
        public int CenterPtX { get { return this.centerPtX; } set { this.centerPtX = value; } }
        /// <summary>
        /// 中心点Y值
        /// </summary>
        public int CenterPtY { get { return this.centerPtY; } set { this.centerPtY = value; } }
        /// <summary>
        /// 中心点X值参考设备名称
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string CenterPtXDeviceName { get { return this.centerPtXDeviceName; } set { this.centerPtXDeviceName = value; } }
        /// <summary>
        /// 中心点Y值参考设备名称
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string CenterPtYDeviceName { get { return this.centerPtYDeviceName; } set { this.centerPtYDeviceName = value; } }


        #endregion

        /// <summary>
        /// The default part name comes from XMLResourceManager.Default under its resource key. The
        /// inherited TriggerConditionCDC must already exist once base construction finishes,
        /// because its WhileNotSatisfyingCondition is set on the next lines.
        /// </summary>
        public PictureDisplayCDC()
        {
            this.PartName = XMLResourceManager.Default.GetMLString("WNV_PICTURE_DISPLAY_DEFAULT_PART_NAME_50");  //Picture Display
            this.EntityType = CDC.eEntityType.E_PICTUREDISPLAY;
            this.TriggerConditionCDC.WhileNotSatisfyingCondition = CDC.eWhileNotSatisfyingCondition.E_NOT_UPGRADE_DATA;
            switchingMethod = CDC.eSwitchingMethod.E_VALUE;
            // Every string device field starts as string.Empty and every list as an empty list.
            // The copy constructor's null checks therefore matter only for lists that were later
            // set to null through the setters.
            triggerDevice = string.Empty;
            interval = 2;
            repeat = CDC.eCheckState.E_UNCHECKED;
            flash = CDC.eCheckState.E_UNCHECKED;
            dynamicPosition = CDC.eCheckState.E_UNCHECKED;
            dynamicPostionXDevice = string.Empty;
            dynamicPostionYDevice = string.Empty;
            dynamicSize = CDC.eCheckState.E_UNCHECKED;
            dynamicSizeWDevice = string.Empty;
            dynamicSizeHDevice = string.Empty;
            settingsPictureIDList = new List<ushort>();
            settingsPictureNameList = new List<string>();
            settingsPictureLibList = new List<string>();
            dynamicRotation = CDC.eCheckState.E_UNCHECKED;
            sourceDeviceName = string.Empty;
            dataType = CDC.eDataType.E_DT_BIN16_PLUS;
            useCustomSettings = CDC.eCheckState.E_UNCHECKED;
            // Value, angle and centre-point settings each default to E_VALUE_MINMAX with fixed
            // numbers. Value and angle run from 0 to 360, and the centre point is 0, 0.
            valueRangeMethod = CDC.eMinMaxMode.E_VALUE_MINMAX;
            valueRangeMin = 0;
            valueRangeMax = 360;
            valueRangeMinU = 0;
            valueRangeMaxU = 360;
            valueRangeMinF = 0;
            valueRangeMaxF = 360;
            valueRangeMinDeviceName = string.Empty;
            valueRangeMaxDeviceName = string.Empty;
            angleRangeMethod = CDC.eMinMaxMode.E_VALUE_MINMAX;
            angleRangeStart = 0;
            angleRangeEnd = 360;
            angleRangeStartDeviceName = string.Empty;
            angleRangeEndDeviceName = string.Empty;
            centerPointMethod = CDC.eMinMaxMode.E_VALUE_MINMAX;
            centerPtX = 0;
            centerPtY = 0;
            centerPtXDeviceName = string.Empty;
            centerPtYDeviceName = string.Empty;


        }
        /// <summary>
        /// Copy constructor used by Clone. Base state is copied first, then every picture setting.
        /// Value and string fields are assigned directly, and the three lists are rebuilt.
        /// </summary>
        public PictureDisplayCDC(PictureDisplayCDC pictureDisplayCDC)
            : base(pictureDisplayCDC)
        {
            this.switchingMethod = pictureDisplayCDC.switchingMethod;
            this.triggerDevice = pictureDisplayCDC.triggerDevice;
            this.interval = pictureDisplayCDC.interval;
            this.repeat = pictureDisplayCDC.repeat;
            this.flash = pictureDisplayCDC.flash;
            this.dynamicPosition = pictureDisplayCDC.dynamicPosition;
            this.dynamicPostionXDevice = pictureDisplayCDC.dynamicPostionXDevice;
            this.dynamicPostionYDevice = pictureDisplayCDC.dynamicPostionYDevice;
            this.dynamicSize = pictureDisplayCDC.dynamicSize;
            this.dynamicSizeWDevice = pictureDisplayCDC.dynamicSizeWDevice;
            this.dynamicSizeHDevice = pictureDisplayCDC.dynamicSizeHDevice;
            // A fresh list is made even when the source list is null, so a clone never has a null
            // list here, unlike bmpSizeList in NumericDisplayCDC. For example, if the source IDs
            // are 3 and 7, the clone gets a new list holding 3 and 7, and adding 9 to it leaves
            // the source with two items.
            this.settingsPictureIDList = new List<ushort>();
            if (pictureDisplayCDC.settingsPictureIDList != null)
            {
                // Copies element by element in source order. ushort values are copied by value,
                // and the strings in the next two loops are immutable, so neither part can change
                // the other's entries.
                for (int i = 0; i < pictureDisplayCDC.settingsPictureIDList.Count; i++)
                {
                    ushort tempSettingsPictureID= pictureDisplayCDC.settingsPictureIDList[i];
                    this.settingsPictureIDList.Add(tempSettingsPictureID);
                }
            }
            this.settingsPictureNameList = new List<string>();
            if (pictureDisplayCDC.settingsPictureNameList != null)
            {
                for (int i = 0; i < pictureDisplayCDC.settingsPictureNameList.Count; i++)
                {
                    string tempSettingsPictureName = pictureDisplayCDC.settingsPictureNameList[i];
                    this.settingsPictureNameList.Add(tempSettingsPictureName);
                }
            }
            this.settingsPictureLibList = new List<string>();
            if (pictureDisplayCDC.settingsPictureLibList != null)
            {
                for (int i = 0; i < pictureDisplayCDC.settingsPictureLibList.Count; i++)
                {
                    string tempSettingsPictureLib = pictureDisplayCDC.settingsPictureLibList[i];
                    this.settingsPictureLibList.Add(tempSettingsPictureLib);
                }
            }
            this.dynamicRotation = pictureDisplayCDC.dynamicRotation;
            this.sourceDeviceName = pictureDisplayCDC.sourceDeviceName;
            this.dataType = pictureDisplayCDC.dataType;
            // Reads through the UseCustomSettings property, which returns the same field the
            // neighbouring lines read directly.
            this.useCustomSettings = pictureDisplayCDC.UseCustomSettings;
            this.valueRangeMethod = pictureDisplayCDC.valueRangeMethod;
            this.valueRangeMin = pictureDisplayCDC.valueRangeMin;
            this.valueRangeMax = pictureDisplayCDC.valueRangeMax;
            this.valueRangeMinU = pictureDisplayCDC.valueRangeMinU;
            this.valueRangeMaxU = pictureDisplayCDC.valueRangeMaxU;
            this.valueRangeMinF = pictureDisplayCDC.valueRangeMinF;
            this.valueRangeMaxF = pictureDisplayCDC.valueRangeMaxF;
            this.valueRangeMinDeviceName = pictureDisplayCDC.valueRangeMinDeviceName;
            this.valueRangeMaxDeviceName = pictureDisplayCDC.valueRangeMaxDeviceName;
            this.angleRangeMethod = pictureDisplayCDC.angleRangeMethod;
            this.angleRangeStart = pictureDisplayCDC.angleRangeStart;
            this.angleRangeEnd = pictureDisplayCDC.angleRangeEnd;
            this.angleRangeStartDeviceName = pictureDisplayCDC.angleRangeStartDeviceName;
            this.angleRangeEndDeviceName = pictureDisplayCDC.angleRangeEndDeviceName;
            this.centerPointMethod = pictureDisplayCDC.centerPointMethod;
            this.centerPtX = pictureDisplayCDC.centerPtX;
            this.centerPtY = pictureDisplayCDC.centerPtY;
            this.centerPtXDeviceName = pictureDisplayCDC.centerPtXDeviceName;
            this.centerPtYDeviceName = pictureDisplayCDC.centerPtYDeviceName;

        }
        /// <summary>
        /// Delegates to the copy constructor, so the result has its own picture lists and the same
        /// values in every other setting.
        /// </summary>
        public override object Clone()
        {
            return new PictureDisplayCDC(this);
        }
        /// <summary>
        /// Appends twelve device names after the base list, with height before width for the size
        /// devices. This is the same order ValidateDeviceAddress checks them in, and empty names
        /// are appended unchanged.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {
            List<string> lsList = base.GetCrossReferenceInformation();
            lsList.Add(this.TriggerDevice);
            lsList.Add(this.DynamicPostionXDevice);
            lsList.Add(this.DynamicPostionYDevice);
            lsList.Add(this.DynamicSizeHDevice);
            lsList.Add(this.DynamicSizeWDevice);
            lsList.Add(this.SourceDeviceName);
            lsList.Add(this.ValueRangeMinDeviceName);
            lsList.Add(this.ValueRangeMaxDeviceName);
            lsList.Add(this.AngleRangeStartDeviceName);
            lsList.Add(this.AngleRangeEndDeviceName);
            lsList.Add(this.CenterPtXDeviceName);
            lsList.Add(this.CenterPtYDeviceName);


            return lsList;

        }



        /// <summary>
        /// Runs the base check first, then passes all twelve string device fields by ref to the
        /// helper with WORD_R_RW and false. Passing by ref lets the helper rewrite a stored name in
        /// place.
        /// </summary>
        public override void ValidateDeviceAddress(CDC.ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.triggerDevice, "WORD_R_RW", validateInfo, false);
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.dynamicPostionXDevice, "WORD_R_RW", validateInfo, false);
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.dynamicPostionYDevice, "WORD_R_RW", validateInfo, false);
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.dynamicSizeHDevice, "WORD_R_RW", validateInfo, false);
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.dynamicSizeWDevice, "WORD_R_RW", validateInfo, false);
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.sourceDeviceName, "WORD_R_RW", validateInfo, false);
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.valueRangeMinDeviceName, "WORD_R_RW", validateInfo, false);
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.valueRangeMaxDeviceName, "WORD_R_RW", validateInfo, false);
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.angleRangeStartDeviceName, "WORD_R_RW", validateInfo, false);
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.angleRangeEndDeviceName, "WORD_R_RW", validateInfo, false);
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.centerPtXDeviceName, "WORD_R_RW", validateInfo, false);
            CDC.Helper.CheckAndRemoveDeviceAddress(ref this.centerPtYDeviceName, "WORD_R_RW", validateInfo, false);



        }
    }
    #endregion
    #region DataTypeCDCForPictureDisplay
    /// <summary>
    /// Plain settable record pairing a display text and a data type with a range. MaxValue is a
    /// long, so it can hold 4294967295, the uint maximum, while MinValue is an int with a range
    /// from -2147483648 to 2147483647.
    /// </summary>
    public class DataTypeCDCForPictureDisplay
    {
        /// <summary>
        /// Leaves every property at its type default: DisplayText is null, MaxValue and MinValue
        /// are 0, and DataType is the enum's zero value.
        /// </summary>
        public DataTypeCDCForPictureDisplay() { }
        /// <summary>
        /// Display Text.
        /// </summary>
        public string DisplayText { get; set; }
        /// <summary>
        /// Max Value.
        /// </summary>
        public long MaxValue { get; set; }
        /// <summary>
        /// Min Value.
        /// </summary>
        public int MinValue { get; set; }
        /// <summary>
        /// CTypeData
        /// </summary>
        public CDC.eDataType DataType { get; set; }
    }
    #endregion

}
