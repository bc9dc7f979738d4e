/*
 * Holds a multi-function button or multi-command part on top of PartLabelCDC: a list of
 * PartDataCDC entries that carry the individual commands, a command type, an enable status and a
 * block count. The parameterless constructor gives the button form (E_MULTIFUNCTION_BUTTON) and
 * the bool overload gives the command form (E_MULTIFUNCTION_COMMAND with a rising edge trigger);
 * both start with a bit write command type and zero blocks. The copy constructor, called by Clone,
 * clones every list entry. Cross reference collection and device validation run the base version,
 * then hand each list entry its own turn, then treat the action device as a bit device.
 */
using System;
using System.Collections.Generic;
using WindOINV3.Common;
using GartaVan.NV4Device;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.CDC
{
    [Serializable]
    public class MultiFunctionButtonCDC : PartLabelCDC
    {
        #region Member Variables
        /// <summary>
        /// Created at declaration, so the list is non-null after the parameterless and bool
        /// constructors; the copy constructor replaces it with a new list.
        /// </summary>
        private List<PartDataCDC> lstCommandType = new List<PartDataCDC>();
        private eEntityType commandType;
        private eEnableStatus enableStatus;
        /// <summary>
        /// Both creating constructors start it at 0.
        /// </summary>
        private int noOfBlock;
        #endregion Member Variables

        #region Public properties
        /// <summary>
        /// The WNVDevice attribute marks this property as a list of structures holding devices.
        /// </summary>
        [WNVDevice(@"List Struct")]
        public List<PartDataCDC> LstCommandType
        {
            get
            {
                return this.lstCommandType;
            }
            set
            {
                this.lstCommandType = value;
            }
        }

        public eEntityType CommandType
        {
            get
            {
                return this.commandType;
            }
            set
            {
                this.commandType = value;
            }
        }

        public eEnableStatus EnableStatus
        {
            get
            {
                return this.enableStatus;
            }
            set
            {
                this.enableStatus = value;
            }
        }

        public int NoOfBlock
        {
            get
            {
                return this.noOfBlock;
            }
            set
            {
                this.noOfBlock = value;
            }
        }

        #endregion Public properties

        #region Constructor

        /// <summary>
        /// Constructor Called : 6th December. To resolve the deserialise error
        /// </summary>
        public MultiFunctionButtonCDC()
            : base()
        {
            this.PartName = XMLResourceManager.Default.GetMLString("MultiButton");
            this.EntityType = eEntityType.E_MULTIFUNCTION_BUTTON;
            this.ActionMode = eActionMode.E_MOMENTARY;
            this.ViewMode = eViewMode.E_BUTTON;
            this.commandType = eEntityType.E_BITWRITECOMMAND;
            this.noOfBlock = 0;
        }

        /// <summary>
        /// Constructor Called : 6th December. To resolve the deserialise error
        /// </summary>
        /// <param name="isCommand"></param>
        public MultiFunctionButtonCDC(bool isCommand)
            : base()
        {
            this.PartName = XMLResourceManager.Default.GetMLString("MultiCommand");
            this.EntityType = eEntityType.E_MULTIFUNCTION_COMMAND;
            this.ActionMode = eActionMode.E_MOMENTARY;
            this.ViewMode = eViewMode.E_BUTTON;
            //The default trigger condition for Multi command should be set to Rising edge.
            this.TriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_RISING_EDGE;
            this.commandType = eEntityType.E_BITWRITECOMMAND;
            this.noOfBlock = 0;
        }

        /// <summary>
        /// Constructor Called : 6th December
        /// </summary>
        public MultiFunctionButtonCDC(MultiFunctionButtonCDC objMultiFunctionButtonCDC)
            : base(objMultiFunctionButtonCDC)
        {
            // The base copy constructor has already run; these four base values are assigned again
            // from the source.
            this.PartName = objMultiFunctionButtonCDC.PartName;
            this.EntityType = objMultiFunctionButtonCDC.EntityType;
            this.ActionMode = objMultiFunctionButtonCDC.ActionMode;
            this.ViewMode = objMultiFunctionButtonCDC.ViewMode;

            this.commandType = objMultiFunctionButtonCDC.commandType;
            this.noOfBlock = objMultiFunctionButtonCDC.noOfBlock;

            // Each entry is cloned through its own Clone and cast back, so editing a copy's
            // commands leaves the source untouched; a null source list gives an empty list.
            this.LstCommandType = new List<PartDataCDC>();
            if (null != objMultiFunctionButtonCDC.LstCommandType)
            {
                for (int i = 0; i < objMultiFunctionButtonCDC.LstCommandType.Count; ++i)
                {
                    this.LstCommandType.Add((PartDataCDC)objMultiFunctionButtonCDC.LstCommandType[i].Clone());
                }
            }
            this.enableStatus = objMultiFunctionButtonCDC.enableStatus;
        }

        #region Multi Tag implementation

        /// <summary>
        /// This method will use in Gridview parts to save the MultiFunctionButtonCDC Objwct
        /// parameters 
        /// </summary>
        public void CopyDataToMultiFunctionButtonCDCObj(ref MultiFunctionButtonCDC multiFunctionButtonCDC)
        {
            // Copies into an existing object; LstCommandType is assigned by reference, so both
            // objects share one command list afterwards, unlike after the copy constructor. Only
            // members of the passed object change, not the reference itself.
            multiFunctionButtonCDC.PartName = this.PartName;
            multiFunctionButtonCDC.EntityType = this.EntityType;
            multiFunctionButtonCDC.ActionMode = this.ActionMode;
            multiFunctionButtonCDC.ViewMode = this.ViewMode;
            multiFunctionButtonCDC.LstCommandType = this.LstCommandType;
            multiFunctionButtonCDC.CommandType = this.CommandType;
            multiFunctionButtonCDC.EnableStatus = this.EnableStatus;
            multiFunctionButtonCDC.NoOfBlock = this.NoOfBlock;
        }
        #endregion

        #endregion Constructor
        #region Public methods

        /// <summary>
        /// To Get Device used This Entity
        /// </summary>
        /// <returns></returns>
        public override List<string> GetCrossReferenceInformation()
        {
            // The result starts as the base class list; each command entry's own strings are
            // appended in list order, then the action device last.
            List<string> xList = new List<string>();
            //Base CDC
            xList = base.GetCrossReferenceInformation();

            //Multi Tag implementation
            foreach (PartDataCDC pdCDC in lstCommandType)
            {
                //Need to use partData GetCrossReferenceData method to get info
                foreach (string data in pdCDC.GetCrossReferenceInformation())
                {
                    xList.Add(data);
                }
            }

            //variable to hold Read/Write/RW details function under Action Tab           
            xList.Add(this.SReferenceOrTriggerDevice);

            return xList;
        }

        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);

            //Multi Tag implementation
            foreach (PartDataCDC pdCDC in lstCommandType)
            {
                // Each command entry checks and clears its own devices against its own rules.
                pdCDC.ValidateDeviceAddress(validateInfo);
            }

            //Device validation for Action device
            string deviceAddress = this.SReferenceOrTriggerDevice;
            // The action device is checked against "BIT_R_RW"; it goes through a local because a
            // property cannot be passed by ref.
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "BIT_R_RW", validateInfo, false);
            this.SReferenceOrTriggerDevice = deviceAddress;
        }
        #endregion Public methods
        #region ICloneable Members
        /// <summary>
        /// Creates a deeper copy of this object and returns back
        /// </summary>
        /// <returns>created clone of the object in original Form</returns>
        public override Object Clone()
        {
            // Returns a new object from the copy constructor, so the command entries are clones
            // rather than shared references.
            return new MultiFunctionButtonCDC(this);
        }
        #endregion
    }
}
