/*
 * Three update flags for expansion modules: digital and analog updates default to true and the
 * whole expansion module update defaults to false, and the copy constructor copies all three.
 */
namespace WindOINV3.CDC
{
    public class ExpansionModuleCustomizeSettingCDC
    {
        private bool isDigitalUpdated;
        private bool isAnalogUpdated;
        private bool isUpdateExpansionModule;

        public bool IsDigitalUpdated
        {
            get { return this.isDigitalUpdated; }
            set { this.isDigitalUpdated = value; }
        }

        public bool IsAnalogUpdated
        {
            get { return this.isAnalogUpdated; }
            set { this.isAnalogUpdated = value; }
        }

        public bool IsUpdateExpansionModule
        {
            get { return this.isUpdateExpansionModule; }
            set { this.isUpdateExpansionModule = value; }
        }

        public ExpansionModuleCustomizeSettingCDC()
        {
            this.isDigitalUpdated = true;
            this.isAnalogUpdated = true;
            this.isUpdateExpansionModule = false;
        }

        /// <summary>
        /// The source must not be null, since its fields are read directly.
        /// </summary>
        public ExpansionModuleCustomizeSettingCDC(ExpansionModuleCustomizeSettingCDC cdc)
        {
            this.isDigitalUpdated = cdc.isDigitalUpdated;
            this.isAnalogUpdated = cdc.isAnalogUpdated;
            this.isUpdateExpansionModule = cdc.isUpdateExpansionModule;
        }
    }
}
