/*
 * Holds preventive maintenance output values: column label strings, a list of
 * PrintIndividualPMSCDC entries, a separate entry count and a message string. All members are
 * plain get/set pairs with no validation. The list starts null and the count starts 0, and neither
 * setter updates the other.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// A standalone class with no base type, unlike PrintAlarmLogSettingCDC.
    /// </summary>
    public class PrintPreventiveMaintenanceCDC
    {
        private string titleLabel;
        private string numberLabel;
        private string monitoringDeviceLabel;
        /// <summary>
        /// The OT and OC labels come as pairs, one for the storing device and one for the data
        /// type. They are text only and not linked to the list entries.
        /// </summary>
        private string oTTimeDataStoringDeviceLabel;
        private string oTDataTypeLabel;
        private string oCCountDataStoringDeviceLabel;
        private string oCDataTypeLabel;
		/// <summary>
		/// Starts null, so Add, Count or foreach on PreventiveMaintananceArray throws
		/// NullReferenceException until a list is assigned. The setter keeps the reference, so the
		/// list is shared with the caller.
		/// </summary>
		private List<PrintIndividualPMSCDC> preventiveMaintananceArray;
        /// <summary>
        /// Never updated from the list. For example, assigning a list of 4 entries leaves this at 0
        /// until a caller sets it to 4.
        /// </summary>
        private int preventiveMaintananceArrayCount;
        /// <summary>
        /// This class does not set it from the state of the list.
        /// </summary>
        private string noDataMsg;

        public string TitleLabel
        {
            get
            {
                return titleLabel;
            }
            set
            {
                titleLabel = value;
            }
        }

        public string NumberLabel
        {
            get
            {
                return numberLabel;
            }
            set
            {
                numberLabel = value;
            }
        }

        public string MonitoringDeviceLabel
        {
            get
            {
                return monitoringDeviceLabel;
            }
            set
            {
                monitoringDeviceLabel = value;
            }
        }

        public string OTTimeDataStoringDeviceLabel
        {
            get
            {
                return oTTimeDataStoringDeviceLabel;
            }
            set
            {
                oTTimeDataStoringDeviceLabel = value;
            }
        }

        public string OTDataTypeLabel
        {
            get
            {
                return oTDataTypeLabel;
            }
            set
            {
                oTDataTypeLabel = value;
            }
        }

        public string OCCountDataStoringDeviceLabel
        {
            get
            {
                return oCCountDataStoringDeviceLabel;
            }
            set
            {
                oCCountDataStoringDeviceLabel = value;
            }
        }

        public string OCDataTypeLabel
        {
            get
            {
                return oCDataTypeLabel;
            }
            set
            {
                oCDataTypeLabel = value;
            }
        }

		public List<PrintIndividualPMSCDC> PreventiveMaintananceArray
		{
			get
			{
				return preventiveMaintananceArray;
			}
			set
			{
				preventiveMaintananceArray = value;
			}
		}

        public int PreventiveMaintananceArrayCount
        {
            get
            {
                return preventiveMaintananceArrayCount;
            }
            set
            {
                preventiveMaintananceArrayCount = value;
            }

        }

        public string NoDataMsg
        {
            get
            {
                return noDataMsg;
            }
            set
            {
                noDataMsg = value;
            }
        }

        #region [Constructor]
        /// <summary>
        /// Labels and the message start at string.Empty, the list at null and the count at 0. Code
        /// that reads the list must check for null before use.
        /// </summary>
        public PrintPreventiveMaintenanceCDC()
        {
            titleLabel							= string.Empty;
            numberLabel							= string.Empty;
            monitoringDeviceLabel				= string.Empty;
            oTTimeDataStoringDeviceLabel		= string.Empty;
            oTDataTypeLabel						= string.Empty;
            oCCountDataStoringDeviceLabel		= string.Empty;
            oCDataTypeLabel						= string.Empty;
            preventiveMaintananceArray			= null;
            preventiveMaintananceArrayCount		= 0;
            noDataMsg							= string.Empty;
        }
        #endregion
    }
}
