/*
 * Keeps the settings of a word button part on top of PartLabelCDC. Each device is held twice, as
 * an Int64 number and as address text, and only the text forms carry WNVDeviceAttribute and are
 * listed or validated. The entity-ID and parameterless constructors run the base constructor and
 * then Initialize, while the copy constructor copies the base part and every field here; Clone
 * uses it. GetCrossReferenceInformation and ValidateDeviceAddress both extend the base result with
 * the same five addresses: destination, source 1, source data, reference and reference
 * destination.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.ResourceManagement;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Word button part: on a press it writes a value, a device value or the result of a calculation to a word device.
    /// </summary>
    [Serializable]
    public class WordButtonCDC : PartLabelCDC
    {
        /// <summary>
        /// The numeric and text forms of each device are stored independently; nothing here derives
        /// one from the other, so a caller that changes one must update the other itself.
        /// </summary>
        private long m_dwDestinationDevice;
        private String strDestinationDevice;
        private long m_dwSource1Device;
        private String strSource1Device;
        private long m_dwSourceDataDevice;
        private String strSourceDataDevice;
        private long m_dwUseRefDevice;
        private String strUseRefDevice;
        private eCheckState m_eUseRefDevice;
        private long m_dwUseRefDestDevice;
        private String strUseRefDestDevice;
        private eCheckState m_eUseRefDestDevice;
        private eSourceData m_eSourceData;
        private eDataType m_eDataType;
        private eCheckState m_eHexadecimal;
        /// <summary>
        /// Value and ValueOffData are doubles taken as given; nothing here limits their range or
        /// rounds them to the data type.
        /// </summary>
        private double m_dValue;
        private double m_dValueOffData;
        /// <summary>
        /// These start at 1 in Initialize rather than the byte default 0, while a copy takes the
        /// source's values.
        /// </summary>
        private byte m_byValueTransfer;
        private byte m_byValueWriter;

        public Int64 DestinationDevice
        {
            get { return m_dwDestinationDevice; }
            set { m_dwDestinationDevice = value; }
        }

        /// <summary>
        /// The access kind here, WORD_RW, is the same string ValidateDeviceAddress passes for this
        /// field, so the two must be changed together.
        /// </summary>
        [WNVDeviceAttribute("Support Device", "WORD_RW")]
        public String SDestinationDevice
        {
            get { return strDestinationDevice; }
            set { strDestinationDevice = value; }
        }

        public Int64 Source1Device
        {
            get { return m_dwSource1Device; }
            set { m_dwSource1Device = value; }
        }

        /// <summary>
        /// The source and reference addresses use WORD_R_RW both here and in ValidateDeviceAddress.
        /// </summary>
        [WNVDeviceAttribute("Support Device", "WORD_R_RW")]
        public String SSource1Device
        {
            get { return strSource1Device; }
            set { strSource1Device = value; }
        }

        public Int64 SourceDataDevice
        {
            get { return m_dwSourceDataDevice; }
            set { m_dwSourceDataDevice = value; }
        }

        [WNVDeviceAttribute("Support Device", "WORD_R_RW")]
        public String SSourceDataDevice
        {
            get { return strSourceDataDevice; }
            set { strSourceDataDevice = value; }
        }

        public Int64 UseRefDevice
        {
            get { return m_dwUseRefDevice; }
            set { m_dwUseRefDevice = value; }
        }

        [WNVDeviceAttribute("Support Device", "WORD_R_RW")]
        public String SUseRefDevice
        {
            get { return strUseRefDevice; }
            set { strUseRefDevice = value; }
        }

        public eCheckState EUseRefDevice
        {
            get { return m_eUseRefDevice; }
            set { m_eUseRefDevice = value; }
        }

        public Int64 UseRefDestDevice
        {
            get { return m_dwUseRefDestDevice; }
            set { m_dwUseRefDestDevice = value; }
        }

        [WNVDeviceAttribute("Support Device", "WORD_R_RW")]
        public String SUseRefDestDevice
        {
            get { return strUseRefDestDevice; }
            set { strUseRefDestDevice = value; }
        }

        public eCheckState EUseRefDestDevice
        {
            get { return m_eUseRefDestDevice; }
            set { m_eUseRefDestDevice = value; }
        }

        public eSourceData SourceData
        {
            get { return m_eSourceData; }
            set { m_eSourceData = value; }
        }

        public eDataType DataType
        {
            get { return m_eDataType; }
            set { m_eDataType = value; }
        }

        public eCheckState Hexadecimal
        {
            get { return m_eHexadecimal; }
            set { m_eHexadecimal = value; }
        }

        public double Value
        {
            get { return m_dValue; }
            set { m_dValue = value; }
        }

        public double ValueOffData
        {
            get { return m_dValueOffData; }
            set { m_dValueOffData = value; }
        }

        public byte ValueTransfer
        {
            get { return m_byValueTransfer; }
            set { m_byValueTransfer = value; }
        }

        public byte ValueWriter
        {
            get { return m_byValueWriter; }
            set { m_byValueWriter = value; }
        }

        /// <summary>
        /// The base constructor runs before Initialize, so the part name, entity type and action
        /// mode set there replace any the base assigned.
        /// </summary>
        public WordButtonCDC()
        {
            Initialize();
        }

        public WordButtonCDC(int entityID) : base(entityID)
        {
            Initialize();
        }

        /// <summary>
        /// Initialize is not called, so no resource lookup happens and nothing here sets the part
        /// name; EntityType and ActionMode are copied again after the base copy.
        /// </summary>
        public WordButtonCDC(WordButtonCDC a_WordButtonCDC)
            : base(a_WordButtonCDC)
        {
            EntityType = a_WordButtonCDC.EntityType;
            ActionMode = a_WordButtonCDC.ActionMode;
            m_dwDestinationDevice = a_WordButtonCDC.m_dwDestinationDevice;
            strDestinationDevice = a_WordButtonCDC.strDestinationDevice;
            m_dwSource1Device = a_WordButtonCDC.m_dwSource1Device;
            strSource1Device = a_WordButtonCDC.strSource1Device;
            m_dwSourceDataDevice = a_WordButtonCDC.m_dwSourceDataDevice;
            strSourceDataDevice = a_WordButtonCDC.strSourceDataDevice;
            m_dwUseRefDevice = a_WordButtonCDC.m_dwUseRefDevice;
            strUseRefDevice = a_WordButtonCDC.strUseRefDevice;
            m_eUseRefDevice = a_WordButtonCDC.m_eUseRefDevice;
            m_dwUseRefDestDevice = a_WordButtonCDC.m_dwUseRefDestDevice;
            strUseRefDestDevice = a_WordButtonCDC.strUseRefDestDevice;
            m_eUseRefDestDevice = a_WordButtonCDC.m_eUseRefDestDevice;
            m_eSourceData = a_WordButtonCDC.m_eSourceData;
            m_eDataType = a_WordButtonCDC.m_eDataType;
            m_eHexadecimal = a_WordButtonCDC.m_eHexadecimal;
            m_dValue = a_WordButtonCDC.m_dValue;
            m_dValueOffData = a_WordButtonCDC.m_dValueOffData;
            m_byValueTransfer = a_WordButtonCDC.m_byValueTransfer;
            m_byValueWriter = a_WordButtonCDC.m_byValueWriter;
        }

        private void Initialize()
        {
            // The default name is looked up by resource key at each construction, so it is
            // whatever text the resource manager returns at that moment.
            PartName = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_DEFAULT_PART_NAME_50");
            EntityType = eEntityType.E_WORDBUTTON;
            ActionMode = eActionMode.E_SET;
            strDestinationDevice = String.Empty;
            strSource1Device = String.Empty;
            strSourceDataDevice = String.Empty;
            strUseRefDevice = String.Empty;
            strUseRefDestDevice = String.Empty;
            m_eUseRefDevice = eCheckState.E_UNCHECKED;
            m_eUseRefDestDevice = eCheckState.E_UNCHECKED;
            m_eHexadecimal = eCheckState.E_UNCHECKED;
            m_byValueTransfer = 1;
            m_byValueWriter = 1;
        }

        public override object Clone()
        {
            // Returns the copy as object, so callers cast it back to WordButtonCDC.
            return new WordButtonCDC(this);
        }

        /// <summary>
        /// Adds the destination, the sources and the reference devices after the base entries.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {
            // The base entries come first and the five addresses follow in a fixed order; empty
            // addresses are added too, so a button with only a destination set still adds that
            // destination and four empty strings.
            List<string> parentObjects = base.GetCrossReferenceInformation();
            parentObjects.Add(this.SDestinationDevice);
            parentObjects.Add(this.SSource1Device);
            parentObjects.Add(this.SSourceDataDevice);
            parentObjects.Add(this.SUseRefDevice);
            parentObjects.Add(this.SUseRefDestDevice);
            return parentObjects;
        }

        /// <summary>
        /// The destination must be writable ("WORD_RW"); the sources and reference devices are read.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);
            // The fields are passed rather than the properties because C# allows only variables by
            // ref; this lets the helper change the stored address in place, and the base part is
            // validated before these five.
            Helper.CheckAndRemoveDeviceAddress(ref this.strDestinationDevice, "WORD_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.strSource1Device, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.strSourceDataDevice, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.strUseRefDevice, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.strUseRefDestDevice, "WORD_R_RW", validateInfo, false);
        }
    }
}
