using System;
using System.Collections.Generic;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.CDC
{
    /// <summary>    
    /// Core data container class representing PrintButton
    /// </summary>    
    [Serializable]
    public class PrintButtonCDC : PartLabelCDC
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public PrintButtonCDC()
        {
            // Both non-copy constructors apply the same defaults, including a localized part name
            // and the entity and view type for a print button.
            InitializeMemberVariables();
        }

        /// <summary>
        /// Parameterized constructor
        /// </summary>    
        public PrintButtonCDC(int entityID)
            : base(entityID)
        {
            InitializeMemberVariables();
        }

        /// <summary>
        /// Copy constructor
        /// </summary>    
        public PrintButtonCDC(PrintButtonCDC printButtonCDC)
            : base(printButtonCDC)
        {
            // Only the print settings are copied here. PartName, EntityType and ViewMode come from
            // base(printButtonCDC), so InitializeMemberVariables is not called.
            this.PrintMode = printButtonCDC.PrintMode;
            this.PrintOutputTo = printButtonCDC.PrintOutputTo;
            this.PrintTimeStamp = printButtonCDC.PrintTimeStamp;
        }

        /// <summary>
        /// Initialize member variables
        /// </summary>  
        private void InitializeMemberVariables()
        {
            // The default part name is read in the language loaded when the button is created.
            this.PartName = XMLResourceManager.Default.GetMLString("WNV_PRINT_BUTTON_DEFAULT_PART_NAME_50");
            this.EntityType = eEntityType.E_PRINTBUTTON;
            this.ViewMode = eViewMode.E_BUTTON;
            this.PrintMode = PrintActionMode.ACTION_PRINT_SCREEN;
            this.PrintOutputTo = PrintDevice.CFCARD;
            this.PrintTimeStamp = eCheckState.E_UNCHECKED;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Creates a new PrintButtonCDC object, which is an exact copy of this 
        /// PrintButtonCDC object
        /// </summary>
        /// <returns>PrintButtonCDC object</returns>        
        public override object Clone()
        {
            return new PrintButtonCDC(this);
        }

        /// <summary>
        /// Return string that refers to cross-reference information
        /// (information of the device being reference by this object)
        /// </summary>
        /// <returns>List<string></returns>
        public override List<string> GetCrossReferenceInformation()
        {
            // The base entries come first, and the trigger device is always appended last, even
            // when it is empty.
            List<string> tempStrs = base.GetCrossReferenceInformation();
            tempStrs.Add(this.SReferenceOrTriggerDevice);
            return tempStrs;
        }

		public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
		{
            // The base part is validated first, then this button's trigger device.
            base.ValidateDeviceAddress(validateInfo);
            // A property cannot be passed by ref, so the value goes through a local variable. It
            // is written back so that a cleared address reaches SReferenceOrTriggerDevice.
            string tempDevice = this.SReferenceOrTriggerDevice;
            Helper.CheckAndRemoveDeviceAddress(ref tempDevice, "BIT_R_RW", validateInfo, false);
			this.SReferenceOrTriggerDevice = tempDevice;
		}

        #endregion

        #region Properties

        /// <summary>
        ///  The print mode used when print is activated.
        /// </summary>       
        public PrintActionMode PrintMode
        {
            get
            {
                return this.printMode;
            }
            set
            {
                this.printMode = value;
            }
        }

        /// <summary>
        /// The Print output to used when print is activated.
        /// </summary>       
        public PrintDevice PrintOutputTo
        {
            get
            {
                return this.printOutputTo;
            }
            set
            {
                this.printOutputTo = value;
            }
        }

        /// <summary>
        /// The CF print time stamp used for CF print.
        /// </summary>       
        public eCheckState PrintTimeStamp
        {
            get
            {
                return this.printTimeStamp;
            }
            set
            {
                this.printTimeStamp = value;
            }
        }

        private PrintActionMode printMode;       
        private PrintDevice printOutputTo;       
        private eCheckState printTimeStamp;
        #endregion
    }
}
