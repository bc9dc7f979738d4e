using System;
using System.Collections.Generic;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Preventive maintenance settings: display option, row selections in the dialog and the list
    /// of individual schedules.
    /// </summary>
    public class PreventiveMaintenanceCDC : BaseCDC
    {
        /// <summary>
        /// Store the value of Preventive Maintenance Dialog
        /// </summary>
        private int iNumber;

        private eDisplay eDisplay;

        /// <summary>
        /// Store the MultiFlag value of Preventive Maintenance Dialog
        /// </summary>
        private bool isMultiFlag;

        /// <summary>
        /// Store the selected row value of Preventive Maintenance Dialog
        /// </summary>
        private int iSelectedSingleRowNumber;

        /// <summary>
        /// Store the multiple selected row value of Preventive Maintenance Dialog
        /// </summary>
        private List<int> iMultiSelectedRowNumber;

        /// <summary>
        /// Contains Individual Preventive Maintenance structure.
        /// </summary>
        private List<IndividualPMSCDC> preventiveMaintananceArray;

        public int SingleRowNumber
        {
            get { return this.iSelectedSingleRowNumber; }
            set { this.iSelectedSingleRowNumber = value; }
        }

        public List<int> MultiSelectedRowNumber
        {
            get { return this.iMultiSelectedRowNumber; }
            set { this.iMultiSelectedRowNumber = value; }
        }

        public Boolean MultiFlag
        {
            get { return this.isMultiFlag; }
            set { this.isMultiFlag = value; }
        }

        public int Number
        {
            get
            {
                return this.iNumber;

            }

            set
            {
                this.iNumber = value;
            }

        }

        public eDisplay eDisplayOption
        {
            get
            {
                return this.eDisplay;
            }

            set
            {
                this.eDisplay = value;
            }
        }

        /// <summary>
        /// Gets or sets the Preventive MaintenanceArray contains
        /// Individual Preventive Maintenance structure
        /// </summary>
        public List<IndividualPMSCDC> PreventiveMaintananceArray
        {
            get
            {
                return this.preventiveMaintananceArray;
            }

            set
            {
                this.preventiveMaintananceArray = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PreventiveMaintenanceCDC"/> class.
        /// </summary>
        public PreventiveMaintenanceCDC()
        {
            this.isMultiFlag = false;
            this.iNumber = 0;
            this.eDisplay = eDisplay.E_OPERATING_TIME;
            this.iSelectedSingleRowNumber = 0;
            // Both lists start empty rather than null, so callers can add rows and schedules
            // straight away.
            this.iMultiSelectedRowNumber = new List<int>();
            this.PreventiveMaintananceArray = new List<IndividualPMSCDC>();
        }

        /// <summary>
        /// Copy Constructor method for Designer Deep Copy
        /// </summary>
        /// <param name="aPreventiveMaintenanceCDC">PreventiveMaintenance Values</param>
        public PreventiveMaintenanceCDC(PreventiveMaintenanceCDC aPreventiveMaintenanceCDC)
            : base(aPreventiveMaintenanceCDC)
        {
            this.MultiFlag = aPreventiveMaintenanceCDC.isMultiFlag;
            this.Number = aPreventiveMaintenanceCDC.iNumber;
            this.eDisplayOption = aPreventiveMaintenanceCDC.eDisplay;

            // When the source selection list is null the copy's list stays null too; it is not
            // replaced by an empty list.
            if (aPreventiveMaintenanceCDC.MultiSelectedRowNumber != null)
            {
                this.iMultiSelectedRowNumber = new List<int>(aPreventiveMaintenanceCDC.MultiSelectedRowNumber);
            }

            this.iSelectedSingleRowNumber = aPreventiveMaintenanceCDC.iSelectedSingleRowNumber;
            // The schedule list is always created, so the copy never has a null list even if the
            // source did.
            this.preventiveMaintananceArray = new List<IndividualPMSCDC>();
            if (aPreventiveMaintenanceCDC.PreventiveMaintananceArray != null)
            {
                int iArrayCount = aPreventiveMaintenanceCDC.PreventiveMaintananceArray.Count;
                for (int iCount = 0; iCount < iArrayCount; iCount++)
                {
                    // Each schedule is copied through its copy constructor so editing the copy
                    // does not change the original project.
                    IndividualPMSCDC pms = new IndividualPMSCDC(aPreventiveMaintenanceCDC.PreventiveMaintananceArray[iCount]);
                    this.preventiveMaintananceArray.Add(pms);
                }
            }
        }

        /// <summary>
        /// Method Clone() for create class instance's copy
        /// </summary>
        /// <returns>Copied Class.</returns>
        public override object Clone()
        {
            return new PreventiveMaintenanceCDC(this);
        }

        /// <summary>
        /// This method is to change the device
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Only the individual schedules hold device addresses; each one checks its own. A null
            // list would throw here, and both constructors avoid that.
            foreach (IndividualPMSCDC individualPMS in this.PreventiveMaintananceArray)
            {
                individualPMS.ValidateDeviceAddress(validateInfo);
            }
        }
    }
}
