/*
 * Holds the settings of a bit button part: a destination and a source device, each kept both as a
 * number and as an address string, plus two byte flags. Action and view modes are inherited. The
 * default constructor gives a momentary button with empty addresses, and the copy constructor,
 * reached through Clone, duplicates every field declared here. The address strings are what the
 * other two overrides work on: GetCrossReferenceInformation lists them, and ValidateDeviceAddress
 * passes each one through the shared helper and writes the result back into the part.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.ResourceManagement;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
    [Serializable]
    public class BitButtonCDC : PartLabelCDC
    {
        //Destination Device
        private ulong m_ulDestinationDevice;

        private string m_sDestinationDevice;

        //Source Device
        private ulong m_ulSourceDevice;

        private string m_sSourceDevice;

        private byte m_bySourceDataTransfer;

        private byte m_byWrite;

        public ulong DestinationDevice
        {
            get { return m_ulDestinationDevice; }
            set { m_ulDestinationDevice = value; }
        }

        [WNVDeviceAttribute("Support Device", "BIT_RW")]
        public string SDestinationDevice
        {
            get { return m_sDestinationDevice; }
            set { m_sDestinationDevice = value; }
        }

        public ulong SourceDevice
        {
            get { return m_ulSourceDevice; }
            set { m_ulSourceDevice = value; }
        }

        [WNVDeviceAttribute("Support Device")]
        public string SSourceDevice
        {
            get { return m_sSourceDevice; }
            set { m_sSourceDevice = value; }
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

        public BitButtonCDC()
        {
            // The default part name comes from a localized resource lookup rather than a literal.
            PartName = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_DEFAULT_PART_NAME_50");
            EntityType = eEntityType.E_BITBUTTON;
            m_ulDestinationDevice = 0;
            m_ulSourceDevice = 0;
            ActionMode = eActionMode.E_MOMENTARY;
            ViewMode = eViewMode.E_BUTTON;
            // Both byte flags start at 1, the numeric device fields at 0 and the address strings
            // at empty rather than null.
            m_bySourceDataTransfer = 1;
            m_byWrite = 1;
            m_sDestinationDevice = string.Empty;
            m_sSourceDevice = string.Empty;
        }

        public BitButtonCDC(BitButtonCDC a_BitButtonCDC)
            : base(a_BitButtonCDC)
        {
            m_ulDestinationDevice = a_BitButtonCDC.m_ulDestinationDevice;
            m_ulSourceDevice = a_BitButtonCDC.m_ulSourceDevice;
            ActionMode = a_BitButtonCDC.ActionMode;
            ViewMode = a_BitButtonCDC.ViewMode;
            m_bySourceDataTransfer = a_BitButtonCDC.m_bySourceDataTransfer;
            m_byWrite = a_BitButtonCDC.m_byWrite;
            m_sDestinationDevice = a_BitButtonCDC.m_sDestinationDevice;
            m_sSourceDevice = a_BitButtonCDC.m_sSourceDevice;
            // The initialization flag is carried over as well, so a clone keeps the source's
            // initialized state.
            isInitialized = a_BitButtonCDC.isInitialized;
        }

        public override object Clone()
        {
            return new BitButtonCDC(this);
        }

        /// <summary>
        /// Appends the source, destination and trigger addresses, in that order, after the base
        /// entries; empty addresses are added as they are, with no filtering or de-duplication.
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

            // Each address is copied into a local, passed by ref and stored back, so whatever the
            // helper leaves in the local becomes the part's value.
            string mParamDevice = this.m_sSourceDevice;
            Helper.CheckAndRemoveDeviceAddress(ref mParamDevice, "BIT_R_RW", validateInfo, false);
            this.m_sSourceDevice = mParamDevice;

            mParamDevice = this.m_sDestinationDevice;
            Helper.CheckAndRemoveDeviceAddress(ref mParamDevice, "BIT_RW", validateInfo, false);
            this.m_sDestinationDevice = mParamDevice;

            // The trigger address is a property, which cannot be passed by ref, so the local is
            // required here; it uses the same category string as the source check.
            mParamDevice = this.SReferenceOrTriggerDevice;
            Helper.CheckAndRemoveDeviceAddress(ref mParamDevice, "BIT_R_RW", validateInfo, false);
            this.SReferenceOrTriggerDevice = mParamDevice;

        }
    }
}
