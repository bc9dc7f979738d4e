/*
 * Holds the settings of a bit write command part: a destination and a source device as numbers and
 * address strings, a trigger condition value and two byte flags. The default constructor and the
 * ID-taking constructor both start the command in set mode, with empty addresses and rising-edge
 * triggering. The copy constructor, used by Clone, copies every field declared here plus the
 * entity type and action mode. GetCrossReferenceInformation reports the source, destination and
 * trigger addresses. ValidateDeviceAddress first runs the base class's own check and then passes
 * the source and destination strings through the shared helper.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.ResourceManagement;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
    [Serializable]
    public class BitWriteCommandCDC : PartLabelCDC
    {
        //Destination Device
        private long m_dwDestinationDevice;

        private String strDestinationDevice;

        //Source Device
        private long m_dwSourceDevice;

        private String strSourceDevice;

        /// <summary>
        /// Not assigned by the first two constructors, so it stays at the enum's zero value until
        /// it is set or copied from another instance.
        /// </summary>
        private eTriggerCondition m_eTriggerCondition;
        private byte m_bySourceDataTransfer;
        private byte m_byWrite;

        public Int64 DestinationDevice
        {
            get { return m_dwDestinationDevice; }
            set { m_dwDestinationDevice = value; }
        }

        [WNVDeviceAttribute("Support Device", "BIT_RW")]
        public String SDestinationDevice
        {
            get { return strDestinationDevice; }
            set { strDestinationDevice = value; }
        }

        public Int64 SourceDevice
        {
            get { return m_dwSourceDevice; }
            set { m_dwSourceDevice = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public String SSourceDevice
        {
            get { return strSourceDevice; }
            set { strSourceDevice = value; }
        }

        public eTriggerCondition ETriggerCondition
        {
            get { return m_eTriggerCondition; }
            set { m_eTriggerCondition = value; }
        }

        public byte SourceDataTransfer
        {
            get { return m_bySourceDataTransfer; }
            set { m_bySourceDataTransfer = value; }
        }

        public byte Write
        {
            get { return m_byWrite; }
            set { m_byWrite = value; }
        }

        public BitWriteCommandCDC()
        {
            // The part name here is a fixed literal, not a localized resource lookup.
            PartName = "BitCommand";
            EntityType = eEntityType.E_BITWRITECOMMAND;
            ActionMode = eActionMode.E_SET;
            m_dwDestinationDevice = 0;
            strDestinationDevice = String.Empty;
            strSourceDevice = String.Empty;
            m_dwSourceDevice = 0;
            m_bySourceDataTransfer = 1;
            m_byWrite = 1;

            // Selects rising edge as the input trigger type, so a new command starts with
            // rising-edge triggering chosen.
            TriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_RISING_EDGE;
        }

        /// <summary>
        /// Reaches the same initial state as the default constructor, except that the entity ID is
        /// handed to the base constructor first.
        /// </summary>
        public BitWriteCommandCDC(int entityID) : base(entityID)
        {
            PartName = "BitCommand";
            EntityType = eEntityType.E_BITWRITECOMMAND;
            ActionMode = eActionMode.E_SET;
            m_dwDestinationDevice = 0;
            strDestinationDevice = String.Empty;
            strSourceDevice = String.Empty;
            m_dwSourceDevice = 0;
            m_bySourceDataTransfer = 1;
            m_byWrite = 1;

            TriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_RISING_EDGE;
        }

        public BitWriteCommandCDC(BitWriteCommandCDC a_BitWriteCommandCDC)
            : base(a_BitWriteCommandCDC)
        {
            // Entity type and action mode are taken from the source here, on top of whatever the
            // base copy constructor already sets.
            EntityType = a_BitWriteCommandCDC.EntityType;
            ActionMode = a_BitWriteCommandCDC.ActionMode;
            m_dwDestinationDevice = a_BitWriteCommandCDC.m_dwDestinationDevice;
            m_dwSourceDevice = a_BitWriteCommandCDC.m_dwSourceDevice;
            strDestinationDevice = a_BitWriteCommandCDC.strDestinationDevice;
            strSourceDevice = a_BitWriteCommandCDC.strSourceDevice;
            m_eTriggerCondition = a_BitWriteCommandCDC.m_eTriggerCondition;
            m_bySourceDataTransfer = a_BitWriteCommandCDC.m_bySourceDataTransfer;
            m_byWrite = a_BitWriteCommandCDC.m_byWrite;
        }

        public override object Clone()
        {
            return new BitWriteCommandCDC(this);
        }

        /// <summary>
        /// Appends the source, destination and trigger addresses, in that order, after the base
        /// entries; empty strings are included as well.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {
            List<string> parentObjects = base.GetCrossReferenceInformation();
            parentObjects.Add(this.SSourceDevice);
            parentObjects.Add(this.SDestinationDevice);
            parentObjects.Add(this.SReferenceOrTriggerDevice);
            return parentObjects;
        }

        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);

            // The address goes into a local, is passed by ref and is stored back, so any change
            // the helper makes becomes the field's value.
            string mParamDevice = this.strSourceDevice;
            Helper.CheckAndRemoveDeviceAddress(ref mParamDevice, "BIT_R_RW", validateInfo, false);
            this.strSourceDevice = mParamDevice;

            // The destination uses a different category string than the source, and it matches the
            // one named in the destination property's attribute.
            mParamDevice = this.strDestinationDevice;
            Helper.CheckAndRemoveDeviceAddress(ref mParamDevice, "BIT_RW", validateInfo, false);
            this.strDestinationDevice = mParamDevice;
        }
    }
}
