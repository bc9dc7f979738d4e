/*
 * Models the pieces of a command's data settings. A base type holds the setting type, the command
 * string and the command type, and derived types add their own data. Each derived parameterless
 * constructor first runs the base one, which sets the type to invalid, and then stamps its own
 * type value. Clone always goes through a copy constructor, so a copy keeps its runtime type. The
 * sub-command settings also add their index device to a caller's cross reference list and validate
 * it against a device kind chosen from the command type.
 */
using System;
using System.Collections.Generic;
using Globals;
using GartaVan.NV4Device;
using WindOINV3;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Base for every data setting. The three fields below are the only state it adds to BaseCDC.
    /// </summary>
    public class DataSettingBaseCDC : BaseCDC
    {
        #region Private Variables

        private eDataSettingType m_eDataSettingType;
        private string m_strCommand;
        private eCommandType m_eCommandType;

        #endregion

        #region Public Methods

        public eDataSettingType DataSettingType
        {
            get
            {
                return m_eDataSettingType;
            }
            set
            {
                m_eDataSettingType = value;
            }
        }

        public string Command
        {
            get
            {
                return m_strCommand;
            }
            set
            {
                m_strCommand = value;
            }
        }

        public eCommandType CommandType
        {
            get
            {
                return m_eCommandType;
            }
            set
            {
                m_eCommandType = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The type starts invalid, and each derived constructor here replaces it after this runs.
        /// The command type starts as TXD and the command as an empty string.
        /// </summary>
        public DataSettingBaseCDC()
        {
            // Initialize data setting type for data setting
            m_eDataSettingType = eDataSettingType.E_DATA_SETTING_TYPE_INVALID;
            m_eCommandType = eCommandType.E_COMMAND_TYPE_TXD;
            m_strCommand = "";
        }

        /// <summary>
        /// With a null source the three fields are not copied and keep their type defaults. For the
        /// command string that is null, not the empty string the parameterless constructor sets.
        /// </summary>
        public DataSettingBaseCDC(DataSettingBaseCDC a_DataSettingBaseCDC) : base(a_DataSettingBaseCDC)
        {
            if (null != a_DataSettingBaseCDC)
            {
                m_eDataSettingType = a_DataSettingBaseCDC.m_eDataSettingType;
                m_strCommand = a_DataSettingBaseCDC.m_strCommand;
                m_eCommandType = a_DataSettingBaseCDC.m_eCommandType;
            }
        }

        #endregion

        /// <summary>
        /// Every derived type here overrides this to call its own copy constructor, so cloning
        /// through a base reference yields an object of the same runtime type.
        /// </summary>
        public virtual object Clone()
        {
            return (new DataSettingBaseCDC(this));
        }

        #region ICrossReferenceable Members, IDeviceAddressValidatable Members
        /// <summary>
        /// Returns the caller's list unchanged. Derived types that own a device address append to
        /// that same instance and return it, so results build up across settings.
        /// </summary>
        public virtual List<string> GetCrossReferenceInformation(List<String> deviceAddressList)
        {
            return deviceAddressList;
        }
        #endregion ICrossReferenceable Members, IDeviceAddressValidatable Members

        #region IDeviceAddressValidatable Members
        /// <summary>
        /// Validate the DeviceAddress Properties
        /// </summary>
        /// <param name="validateInfo">Validation Information</param>
        public virtual void ValidateDeviceAddress(ValidateDeviceInformation validateInfo, eCommandType commandType)
        { }
        #endregion IDeviceAddressValidatable Members
    }

    #region DataSettingBCCCDC

    /// <summary>
    /// BCC setting: where the calculation starts and ends, the calculation and conversion types,
    /// and the number of digits.
    /// </summary>
    public class DataSettingBCCCDC : DataSettingBaseCDC
    {
        #region Private variables

        private Int16 m_sCalculationStartPosition;
        private eDataSettingCalculationType m_eDataSettingCalculationType;
        private eDataSettingConversionType m_eDataSettingConversionType;
        private Int16 m_sDigits;
        private Int16 m_sEndPosition;

        #endregion

        #region Public Properties

        public Int16 CalculationStartPosition
        {
            get
            {
                return m_sCalculationStartPosition;
            }
            set
            {
                m_sCalculationStartPosition = value;
            }
        }

        public eDataSettingCalculationType DataSettingCalculationType
        {
            get
            {
                return m_eDataSettingCalculationType;
            }
            set
            {
                m_eDataSettingCalculationType = value;
            }
        }

        public eDataSettingConversionType DataSettingConversionType
        {
            get
            {
                return m_eDataSettingConversionType;
            }
            set
            {
                m_eDataSettingConversionType = value;
            }
        }

        public Int16  Digits
        {
            get
            {
                return m_sDigits;
            }
            set
            {
                m_sDigits = value;
            }
        }

        public Int16 EndPosition
        {
            get
            {
                return m_sEndPosition;
            }
            set
            {
                m_sEndPosition = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// After the base constructor has set the invalid type, this replaces it with BCC. It then
        /// sets the start position to 1, XOR calculation, no conversion, 2 digits and an end
        /// position of 0.
        /// </summary>
        public DataSettingBCCCDC(): base()
        {
            DataSettingType = eDataSettingType.E_DATA_SETTING_TYPE_BCC;
            m_sCalculationStartPosition = 1;
            m_eDataSettingCalculationType = eDataSettingCalculationType.E_CALCULATION_XOR;
            m_eDataSettingConversionType = eDataSettingConversionType.E_CONVERSION_NONE;
            m_sDigits = 2;
            m_sEndPosition = 0;
        }

        /// <summary>
        /// Copies the five BCC fields only when the source is not null. The base constructor has
        /// already copied the shared fields.
        /// </summary>
        public DataSettingBCCCDC(DataSettingBCCCDC a_DataSettingBCCCDC): base (a_DataSettingBCCCDC)
        {
            if (null != a_DataSettingBCCCDC)
            {
                m_sCalculationStartPosition = a_DataSettingBCCCDC.m_sCalculationStartPosition;
                m_eDataSettingCalculationType = a_DataSettingBCCCDC.m_eDataSettingCalculationType;
                m_eDataSettingConversionType = a_DataSettingBCCCDC.m_eDataSettingConversionType;
                m_sDigits = a_DataSettingBCCCDC.m_sDigits;
                m_sEndPosition = a_DataSettingBCCCDC.m_sEndPosition;
            }
        }

        #endregion

        /// <summary>
        /// Returns a DataSettingBCCCDC, so the BCC fields travel with the copy.
        /// </summary>
        public override object Clone()
        {
            return (new DataSettingBCCCDC(this));
        }
    }

    #endregion

    #region DataSettingConstCharCDC

    /// <summary>
    /// Constant character setting. Its only own state is the Data string, which is empty by
    /// default.
    /// </summary>
    public class DataSettingConstCharCDC : DataSettingBaseCDC
    {
        #region Private variables

        private String m_strData;

        #endregion

        #region Public Properties

        public String Data
        {
            get
            {
                return m_strData;
            }
            set
            {
                m_strData = value;
            }
        }

        #endregion

        #region Constructors

        public DataSettingConstCharCDC(): base()
        {
            DataSettingType = eDataSettingType.E_DATA_SETTING_TYPE_CONST_CHAR;
            m_strData = "";
        }

        /// <summary>
        /// A null source leaves Data null, not the empty string the parameterless constructor
        /// gives.
        /// </summary>
        public DataSettingConstCharCDC(DataSettingConstCharCDC a_DataSettingConstCharCDC): base (a_DataSettingConstCharCDC)
        {
            if (null != a_DataSettingConstCharCDC)
            {
                m_strData = a_DataSettingConstCharCDC.m_strData;
            }
        }

        #endregion

        public override object Clone()
        {
            return (new DataSettingConstCharCDC(this));
        }
    }

    #endregion

    #region DataSettingConstHexCDC

    /// <summary>
    /// Constant hex setting, with the same shape as the constant character setting but stamped with
    /// the hex type value.
    /// </summary>
    public class DataSettingConstHexCDC : DataSettingBaseCDC
    {
        #region Private variables

        private String m_strData;

        #endregion

        #region Public Properties

        public String Data
        {
            get
            {
                return m_strData;
            }
            set
            {
                m_strData = value;
            }
        }

        #endregion

        #region Constructors

        public DataSettingConstHexCDC()
            : base()
        {
            DataSettingType = eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX;
            m_strData = "";
        }

        public DataSettingConstHexCDC(DataSettingConstHexCDC a_DataSettingConstHexCDC)
            : base(a_DataSettingConstHexCDC)
        {
            if (null != a_DataSettingConstHexCDC)
            {
                m_strData = a_DataSettingConstHexCDC.m_strData;
            }
        }

        #endregion

        public override object Clone()
        {
            return (new DataSettingConstHexCDC(this));
        }
    }

    #endregion

    #region DataSettingSkipCDC

    /// <summary>
    /// Skip setting that holds a digit count, starting at 1.
    /// </summary>
    public class DataSettingSkipCDC : DataSettingBaseCDC
    {
        #region Private variables

        private int m_iSkipDigits;

        #endregion

        #region Public Properties

        public int SkipDigits
        {
            get
            {
                return m_iSkipDigits;
            }
            set
            {
                m_iSkipDigits = value;
            }
        }

        #endregion

        #region Constructors

        public DataSettingSkipCDC()
            : base()
        {
            DataSettingType = eDataSettingType.E_DATA_SETTING_TYPE_SKIP;
            m_iSkipDigits = 1;
        }

        /// <summary>
        /// A null source leaves SkipDigits at 0 instead of the default 1.
        /// </summary>
        public DataSettingSkipCDC(DataSettingSkipCDC a_DataSettingSkipCDC)
            : base(a_DataSettingSkipCDC)
        {
            if (null != a_DataSettingSkipCDC)
            {
                m_iSkipDigits = a_DataSettingSkipCDC.m_iSkipDigits;
            }
        }

        #endregion

        public override object Clone()
        {
            return (new DataSettingSkipCDC(this));
        }
    }

    #endregion
    
    #region SubCommand

    /// <summary>
    /// One entry of a sub-command table: a data string and an unsigned 64-bit index. It implements
    /// ICloneable directly and does not derive from DataSettingBaseCDC.
    /// </summary>
    public class SubCommand : ICloneable
    {
        #region Private variables

        private String m_strData;
        private UInt64 m_ulIndex;

        #endregion

        #region Public Properties

        public String Data
        {
            get
            {
                return m_strData;
            }
            set
            {
                m_strData = value;
            }
        }

        public UInt64 Index
        {
            get
            {
                return m_ulIndex;
            }
            set
            {
                m_ulIndex = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Index is not assigned, so a new entry starts at 0 with empty data.
        /// </summary>
        public SubCommand()
        {
            m_strData = "";
        }

        /// <summary>
        /// A null source leaves Data null and Index at 0.
        /// </summary>
        public SubCommand(SubCommand a_SubCommand)
        {
            if (null != a_SubCommand)
            {
                m_strData = a_SubCommand.m_strData;
                m_ulIndex = a_SubCommand.m_ulIndex;
            }
        }

        #endregion

        public virtual object Clone()
        {
            return (new SubCommand(this));
        }
    }

    #endregion
    
    #region DataSettingSubCommandCharCDC

    /// <summary>
    /// Character sub-command setting: a list of SubCommand entries, a separate command count, and
    /// an index device name. NoOfCommands and SubCommandsArray are independent values. The
    /// constructors start both at one, and neither setter adjusts the other.
    /// </summary>
    public class DataSettingSubCommandCharCDC : DataSettingBaseCDC
    {
        #region Private variables

        private Int16 m_sNoOfCommands;
        private List<SubCommand> m_arrSubCommands;
        private string m_strIndexDeviceName;

        /// <summary>
        /// The attribute names no device kind here. ValidateDeviceAddress picks the kind from the
        /// command type instead.
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string strIndexDeviceName
        {
            get 
            { 
                return m_strIndexDeviceName; 
            }
            set 
            { 
                m_strIndexDeviceName = value; 
            }
        }
        #endregion

        #region Public Properties

        public Int16 NoOfCommands
        {
            get
            {
                return m_sNoOfCommands;
            }

            set
            {
                m_sNoOfCommands = value;
            }
        }

        /// <summary>
        /// The setter stores the given list itself, so later changes the caller makes to that list
        /// are seen here.
        /// </summary>
        public List<SubCommand> SubCommandsArray
        {
            get
            {
                return m_arrSubCommands;
            }
            set
            {
                m_arrSubCommands = value;
            }
        }
        #endregion

        #region Constructors

        public DataSettingSubCommandCharCDC()
            : base()
        {
            DataSettingType = eDataSettingType.E_DATA_SETTING_TYPE_SUB_CMD_CHAR;
            // 100 is only the starting capacity. After the next line the list holds a single empty
            // entry, matching the count of 1.
            m_arrSubCommands = new List<SubCommand>(100);
            m_arrSubCommands.Add(new SubCommand());
            m_strIndexDeviceName = "";
            m_sNoOfCommands = 1;
        }

        public DataSettingSubCommandCharCDC(DataSettingSubCommandCharCDC dataSettingSubCommandCharCDC)
            : base(dataSettingSubCommandCharCDC)
        {
            if (null != dataSettingSubCommandCharCDC)
            {
                m_sNoOfCommands = dataSettingSubCommandCharCDC.m_sNoOfCommands;
                m_strIndexDeviceName = dataSettingSubCommandCharCDC.m_strIndexDeviceName;

                // Whenever the source is not null, the copy gets a new list of its own, which
                // stays empty if the source list was null.
                m_arrSubCommands = new List<SubCommand>(100);

                if (null != dataSettingSubCommandCharCDC.m_arrSubCommands)
                {
                    foreach(SubCommand subCommand in dataSettingSubCommandCharCDC.m_arrSubCommands)
                    {
                        // Entries are added as the same SubCommand objects, not clones. Editing an
                        // entry's Data or Index through the copy also changes it in the source.
                        m_arrSubCommands.Add(subCommand);
                    }
                }
            }
        }

        #endregion

        #region ICloneable Members
        /// <summary>
        /// Clone method
        /// </summary>
        public override object Clone()
        {
            return (new DataSettingSubCommandCharCDC(this));
        }
        #endregion ICloneable Members

        #region ICrossReferenceable Members

        /// <summary>
        /// Appends the index device name, empty or not, to the caller's list and returns that same
        /// list.
        /// </summary>
        public override List<string> GetCrossReferenceInformation(List<String> deviceAddressList)
        {
            deviceAddressList.Add(this.strIndexDeviceName);
            return deviceAddressList;
        }

        #endregion

        #region IDeviceAddressValidatable Members
        /// <summary>
        /// Validate the DeviceAddress Properties
        /// </summary>
        /// <param name="validateInfo">Validation Information</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo, eCommandType commandType)
        {
            // RXD commands check the index device against WORD_RW, and every other command type
            // against WORD_R_RW. The field is passed by ref so the helper can replace its value.
            Helper.CheckAndRemoveDeviceAddress(ref m_strIndexDeviceName, (commandType == eCommandType.E_COMMAND_TYPE_RXD) ? "WORD_RW" : "WORD_R_RW", validateInfo, true);
        }
        #endregion IDeviceAddressValidatable Members
    }

    #endregion

    #region DataSettingSubCommandHexCDC

    /// <summary>
    /// Hex sub-command setting. It has the same members and rules as the character version but is
    /// stamped with the hex type value and uses lists without a preset capacity.
    /// </summary>
    public class DataSettingSubCommandHexCDC : DataSettingBaseCDC
    {
        #region Private variables

        private Int16 m_sNoOfCommands;
        private List<SubCommand> m_arrSubCommands;
        private string m_strIndexDeviceName;

        [WNVDeviceAttribute("Support Device")]
        public string strIndexDeviceName
        {
            get 
            { 
                return m_strIndexDeviceName; 
            }
            set 
            { 
                m_strIndexDeviceName = value; 
            }
        }
        #endregion

        #region Public Properties

        public Int16 NoOfCommands
        {
            get
            {
                return m_sNoOfCommands;
            }
            set
            {
                m_sNoOfCommands = value;
            }
        }

        public List<SubCommand> SubCommandsArray
        {
            get
            {
                return m_arrSubCommands;
            }
            set
            {
                m_arrSubCommands = value;
            }
        }
        #endregion

        #region Constructors

        public DataSettingSubCommandHexCDC()
            : base()
        {
            DataSettingType = eDataSettingType.E_DATA_SETTING_TYPE_SUB_CMD_HEX;
            m_arrSubCommands = new List<SubCommand>();
            m_arrSubCommands.Add(new SubCommand());
            m_strIndexDeviceName = "";
            m_sNoOfCommands = 1;
        }

        public DataSettingSubCommandHexCDC(DataSettingSubCommandHexCDC dataSettingSubCommandHexCDC)
            : base(dataSettingSubCommandHexCDC)
        {
            if (null != dataSettingSubCommandHexCDC)
            {
                m_strIndexDeviceName = dataSettingSubCommandHexCDC.m_strIndexDeviceName;
                m_sNoOfCommands = dataSettingSubCommandHexCDC.m_sNoOfCommands;
                // As in the character version, the copy gets a new list holding the source's
                // SubCommand objects themselves.
                m_arrSubCommands = new List<SubCommand>();

                if (null != dataSettingSubCommandHexCDC.m_arrSubCommands)
                {
                    foreach (SubCommand subCommand in dataSettingSubCommandHexCDC.m_arrSubCommands)
                    {
                        m_arrSubCommands.Add(subCommand);
                    }
                }
            }
        }

        #endregion

        #region ICloneable Members
        /// <summary>
        /// Clone method
        /// </summary>
        public override object Clone()
        {
            return (new DataSettingSubCommandHexCDC(this));
        }
        #endregion ICloneable Members

        #region ICrossReferenceable Members

        /// <summary>
        /// As in the character version, the index device goes onto the caller's list, which is then
        /// returned.
        /// </summary>
        public override List<string> GetCrossReferenceInformation(List<String> deviceAddressList)
        {
            deviceAddressList.Add(this.strIndexDeviceName);
            return deviceAddressList;
        }

        #endregion

        #region IDeviceAddressValidatable Members
        /// <summary>
        /// Validate the DeviceAddress Properties
        /// </summary>
        /// <param name="validateInfo">Validation Information</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo, eCommandType commandType)
        {
            // Follows the same rule as the character version: WORD_RW for RXD, WORD_R_RW for any
            // other command type.
            Helper.CheckAndRemoveDeviceAddress(ref m_strIndexDeviceName, (commandType == eCommandType.E_COMMAND_TYPE_RXD) ? "WORD_RW" : "WORD_R_RW", validateInfo, true);
        }
        #endregion IDeviceAddressValidatable Members
    }

    #endregion
}
