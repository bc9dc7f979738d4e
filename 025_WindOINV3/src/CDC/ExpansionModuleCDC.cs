/*
 * Groups expansion-module information: two lists of module entries, one from the project setting
 * and one from the HMI, a customize-setting object, and software data for analog and digital
 * modules. The default constructor creates each member empty. The copy constructor gives the copy
 * new lists and new nested objects, but both lists still hold the same entry objects as the
 * source.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    //used for store the expansion module
    public class ExpansionModuleCDC
    {
        #region Class Variables
        /// <summary>
        /// Module entries taken from the project setting, kept apart from the list read from the
        /// HMI.
        /// </summary>
        private List<ExpansionModuleDataCDC> expansionModuleDataListFromProjectSetting;
        private List<ExpansionModuleDataCDC> expansionModuleDataListFromHMI;
        private ExpansionModuleCustomizeSettingCDC expansionModuleDataSetting;
        private ExpansionModuleSoftwareDataCDC analogModuleSoftwareData;
        private ExpansionModuleSoftwareDataCDC digitalModuleSoftwareData;
        #endregion

        #region Properties

        public List<ExpansionModuleDataCDC> ExpansionModuleDataListFromProjectSetting 
        {
            get
            {
                return expansionModuleDataListFromProjectSetting;
            }
            set
            {
                expansionModuleDataListFromProjectSetting = value;                
            }
        }

        public List<ExpansionModuleDataCDC> ExpansionModuleDataListFromHMI 
        {
            get
            {
                return expansionModuleDataListFromHMI;
            }
            set
            {
                expansionModuleDataListFromHMI = value;                
            }
        }

        public ExpansionModuleCustomizeSettingCDC ExpansionModuleDataSetting 
        {
            get
            {
                return expansionModuleDataSetting;
            }
            set
            {
                expansionModuleDataSetting = value;  
            }
        }


        public ExpansionModuleSoftwareDataCDC AnalogModuleSoftwareData 
        {
            get
            {
                return analogModuleSoftwareData;
            }
            set
            {                
                analogModuleSoftwareData = value;
            }
        }


        public ExpansionModuleSoftwareDataCDC DigitalModuleSoftwareData 
        {
            get
            {
                return digitalModuleSoftwareData;
            }
            set
            {                
                digitalModuleSoftwareData = value;
            }
        }
        #endregion
        
        #region Constructors

        public ExpansionModuleCDC()
        {
            expansionModuleDataListFromProjectSetting = new List<ExpansionModuleDataCDC>();
            expansionModuleDataListFromHMI = new List<ExpansionModuleDataCDC>();
            expansionModuleDataSetting = new ExpansionModuleCustomizeSettingCDC();
            analogModuleSoftwareData = new ExpansionModuleSoftwareDataCDC();
            digitalModuleSoftwareData = new ExpansionModuleSoftwareDataCDC();
        }

        public ExpansionModuleCDC(ExpansionModuleCDC cdc)
        {
            // The new list holds the same ExpansionModuleDataCDC objects. Adding or removing
            // entries affects only one side, but editing an entry shows in both. cdc and both of
            // its lists must be non-null.
            this.expansionModuleDataListFromProjectSetting = new List<ExpansionModuleDataCDC>(cdc.expansionModuleDataListFromProjectSetting);
            this.expansionModuleDataListFromHMI = new List<ExpansionModuleDataCDC>(cdc.expansionModuleDataListFromHMI);
            // The nested setting and both software-data objects are rebuilt through their copy
            // constructors, so the copy doesn't share them with the source.
            this.expansionModuleDataSetting = new ExpansionModuleCustomizeSettingCDC(cdc.expansionModuleDataSetting);
            this.analogModuleSoftwareData = new ExpansionModuleSoftwareDataCDC(cdc.analogModuleSoftwareData);
            this.digitalModuleSoftwareData = new ExpansionModuleSoftwareDataCDC(cdc.digitalModuleSoftwareData);
        }            

        #endregion
    }
}
