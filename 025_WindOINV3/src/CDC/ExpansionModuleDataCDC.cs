using System;
using System.Linq;
using WindOINV3.Common.Collections;

namespace WindOINV3.CDC
{
    //used for store the expansion module data
    public class ExpansionModuleDataCDC
    {
        #region Class Variables
        private byte plcCode;
        private byte plcSubCode;        
        private string moduleName;
        private Int32 slotNumber;
        private PLCTypeCode plcTypeCode;        
        private string version;
        #endregion

        #region Properties
        public byte PLCCode 
        {
            get
            {
                return plcCode;
            }
            set
            {
                plcCode = value;                
            }
        }
        
        public byte PLCSubCode 
        {
            get
            {
                return plcSubCode;
            }
            set
            {
                plcSubCode = value;                
            }
        }
        
        public string ModuleName 
        {
            get
            {
                return moduleName;
            }
            // Assigning the same value is a no-op; nothing else happens on change.
            set
            {
                //check if the new value for module name is different then the current, then..
                if (moduleName != value)
                {
                    //set the new value for module name
                    moduleName = value;                    
                }
            }
        }

        public Int32 SlotNumber 
        {
            get
            {
                return slotNumber;
            }
            set
            {
                //check if the new value for slot number is different then the current, then..
                if (slotNumber != value)
                {
                    //set the new value for slot number
                    slotNumber = value;
                }
            }
        }
        
        public PLCTypeCode PLCTypeCode 
        {
            get
            {
                return plcTypeCode;
            }
            set
            {
                plcTypeCode = value;                
            }   
        }
        
        public String Version 
        {
            get
            {
                return version;
            }
            set
            {
                //check if the new value for version is different from current value, then..
                if (version != value)
                {                    
                    //set the new value for version                       
                    version = value;                    
                }
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Starts with PLCTypeCode.Invalid and empty strings so an unset module is never mistaken
        /// for a real one; the name is left empty until SetExpansionModuleName runs.
        /// </summary>
        public ExpansionModuleDataCDC()
        {
            plcCode = 0;
            PLCSubCode = 0;
            plcTypeCode = PLCTypeCode.Invalid;
            moduleName = String.Empty;
            slotNumber = 0;
            version = String.Empty;
        }

        /// <summary>
        /// Copies field by field; every member is a value type or string, so the copy shares
        /// nothing mutable with the source. A null argument throws.
        /// </summary>
        public ExpansionModuleDataCDC(ExpansionModuleDataCDC cdc)
        {
            this.plcCode = cdc.plcCode;
            // Goes through the property rather than the field; the setter only assigns, so the
            // result is the same as copying plcSubCode.
            this.PLCSubCode = cdc.PLCSubCode;
            this.plcTypeCode = cdc.plcTypeCode;
            this.moduleName = cdc.moduleName;
            this.slotNumber = cdc.slotNumber;
            this.version = cdc.version;
        }

        #endregion
       
        #region Lokal Methods
            
        /// <summary>
        /// Looks the name up from plcCode and plcSubCode, so both codes must be set first; this
        /// overwrites any name assigned through ModuleName.
        /// </summary>
        public void SetExpansionModuleName()
        {
            moduleName = PLCCodeTable.GetPLCModuleName(plcCode, plcSubCode);            
        }
        #endregion

    }
}
