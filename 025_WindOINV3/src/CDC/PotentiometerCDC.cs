/*
 * Describes a potentiometer part: a data type, a minimum and maximum value (0 and 100 by default)
 * and a destination device kept both as a string and as a number. The copy constructor and Clone
 * copy these after the base copy. GetCrossReferenceInformation appends the destination string to
 * the base list. After the base check, ValidateDeviceAddress passes that same string by ref to
 * Helper.CheckAndRemoveDeviceAddress with "WORD_RW", the tag also named in the attribute on
 * DestinationDeviceString.
 */
using System;
using System.Collections.Generic;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Potentiometer class.
    /// </summary>
    [Serializable]
    public class PotentiometerCDC : PartLabelCDC
    {
        private eDataType m_eDataType;

        private double m_dMin;

        private double m_dMax;

        private string m_sDestinationDevice;

        /// <summary>
        /// The string and numeric forms are set independently; nothing in this class keeps them in
        /// step, and ValidateDeviceAddress changes only the string form.
        /// </summary>
        private ulong m_ulDestinationDevice;

        public eDataType DataType
        {
            get
            {
                return this.m_eDataType;
            }
            set
            {
                this.m_eDataType = value;
            }
        }

        
        /// <summary>
        /// The setters accept any values, and the minimum is never compared with the maximum here.
        /// </summary>
        public double DataTypeMinValue
        {
            get
            {
                return this.m_dMin;
            }
            set
            {
                this.m_dMin = value;
            }
        }



        public double DataTypeMaxValue
        {
            get
            {
                return this.m_dMax;
            }
            set
            {
                this.m_dMax = value;
            }
        }

        [WNVDeviceAttribute("Support Device","WORD_RW")]
        public string DestinationDeviceString
        {
            get
            {
                return this.m_sDestinationDevice;
            }
            set
            {
                this.m_sDestinationDevice = value;
            }
        }

        public ulong DestinationDevice
        {
            get
            {
                return this.m_ulDestinationDevice;
            }
            set
            {
                this.m_ulDestinationDevice = value;
            }
        }

        public PotentiometerCDC()
        {
            this.PartName = "Potentiometer";
            this.EntityType = eEntityType.E_POTENTIOMETER;
            this.DataType = eDataType.E_DT_BIN16_PLUS;
            this.DataTypeMinValue = 0;
            this.DataTypeMaxValue = 100;
            this.DestinationDevice = 0;
            this.DestinationDeviceString = string.Empty;
        }

        public PotentiometerCDC(PotentiometerCDC a_PotentiometerCDC)
            : base(a_PotentiometerCDC)
        {
            this.DataType = a_PotentiometerCDC.DataType;
            this.DataTypeMinValue = a_PotentiometerCDC.DataTypeMinValue;
            this.DataTypeMaxValue = a_PotentiometerCDC.DataTypeMaxValue;
            this.DestinationDevice = a_PotentiometerCDC.DestinationDevice;
            this.DestinationDeviceString = a_PotentiometerCDC.DestinationDeviceString;
        }

        /// <summary>
        /// Method Clone() for create class instance's copy
        /// </summary>
        /// <returns>Copied Class.</returns>
        public override Object Clone()
        {
            return new PotentiometerCDC(this);
        }

        /// <summary>
        /// Returns a list containing the Destination Device Address along with the Device Address information
        /// added in the base class.
        /// </summary>
        /// <returns>List containg the information about Device Address.</returns>
        public override List<String> GetCrossReferenceInformation()
        {
            List<String> address = new List<string>();
            address = base.GetCrossReferenceInformation();
            // Added even when empty, unlike the pie chart, which skips empty devices. Example: the
            // base returns ["X"] and the destination is still the default empty string, so the
            // result is ["X", ""].
            address.Add(this.DestinationDeviceString);
            return address;
        }

        /// <summary>
        /// This method is to change the device
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);
            // The base check runs first, and then the field itself is passed by ref, so the helper
            // can rewrite or clear the stored destination string.
            Helper.CheckAndRemoveDeviceAddress.Invoke(ref this.m_sDestinationDevice, "WORD_RW", validateInfo, false);
        }
    }
}
