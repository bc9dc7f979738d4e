using System;
using System.Collections.Generic;
using System.IO;
using Common;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Settings for the template-based project creation wizard, layered over the inherited project
    /// settings. The copy constructor and Clone carry every field across, so a new field must be
    /// added to both the constructor and the copy constructor or clones will lose it.
    /// </summary>
    public class ProjectSurrogateCDC : ProjectSettingCDC
    {
        #region Member Declaration                
        
        private bool m_bHidePreviousButton;        
        private string m_strSelectedIOType;        
        private string m_strSelectedModel;        
        private string m_strSelectedMfr;
        private int m_nProjectSettingTab;
        private int m_nTotalDialogs;
        private string m_strTemplateFileName;
        /// <summary>
        /// Held as a single string, not a list, so copying it copies the reference only; strings
        /// are immutable, so clones still cannot affect each other through it.
        /// </summary>
        private string m_strDialogNumbersShownInTemplateCreation;
        private Boolean m_bOIChangeRequiredForTemplateProject;
        private Boolean m_bHostIFChangeRequiredForTemplateProject;
        /// <summary>
        /// The byte fields below record what the template project was built for. They stay 0 until
        /// set, so 0 cannot be told apart from a real value of 0.
        /// </summary>
        private byte m_byOITypeOfTemplateProject;
        private byte m_byModelOfTemplateProject;
        private byte m_byManufactureOfTemplateProject;
        private byte m_byProtocol1OfTemplateProject;
        private byte m_byProtocol2OfTemplateProject;
        private byte m_byHostIFDriverCommunicationTypeOfTemplateProject;
        #endregion
                
        #region Properties                
        /// <summary>
        /// To Set and Get PreviousButton property
        /// </summary>        
        public bool HidePreviousButton
        {
            get { return m_bHidePreviousButton; }
            set { m_bHidePreviousButton = value; }
        }
        /// <summary>
        /// To Set and Get Gets I/O Type property
        /// </summary>        
        public string SelectedIOType
        {
            get { return m_strSelectedIOType; }
            set { m_strSelectedIOType = value; }
        }
        /// <summary>
        /// To Set and Get Gets ModelName property
        /// </summary>        
        public string SelectedModel
        {
            get { return m_strSelectedModel; }
            set { m_strSelectedModel = value; }
        }
        /// <summary>
        /// To Set and Get Gets Manufacturer property
        /// </summary>        
        public string SelectedMfr
        {
            get { return m_strSelectedMfr; }
            set { m_strSelectedMfr = value; }
        }
        /// <summary>
        /// To Set and Get Template File Name property
        /// </summary> 
        public string TemplateFileName
        {
            get { return m_strTemplateFileName; }
            set { m_strTemplateFileName = value; }
        }
        /// <summary>
        /// To Set and Get property for Dialoge Numbers shown in template ccreation wizard
        /// </summary> 
        public string DialogNumbersShownInTemplateCreation
        {
            get { return m_strDialogNumbersShownInTemplateCreation; }
            set { m_strDialogNumbersShownInTemplateCreation = value; }
        }
        /// <summary>
        /// To Set and Get Project Setting Tab property
        /// </summary>        
        public int ProjectSettingTab
        {
            get { return m_nProjectSettingTab; }
            set { m_nProjectSettingTab = value; }
        }
        /// <summary>
        /// To Set and Get Dialog List property
        /// </summary>        
        public int TotalDialogs
        {
            get { return m_nTotalDialogs; }
            set { m_nTotalDialogs = value; }
        }
        /// <summary>
        /// To Set and Get OI Change Required For Project Created From Template property
        /// </summary>        
        public bool OIChangeRequiredForTemplateProject
        {
            get { return m_bOIChangeRequiredForTemplateProject; }
            set { m_bOIChangeRequiredForTemplateProject = value; }
        }
        /// <summary>
        /// To Set and Get Host I/F Change Required For Project Created From Template property
        /// </summary>        
        public bool HostIFChangeRequiredForTemplateProject
        {
            get { return m_bHostIFChangeRequiredForTemplateProject; }
            set { m_bHostIFChangeRequiredForTemplateProject = value; }
        }
        /// <summary>
        /// To Set and Get OI Type as in template project property
        /// </summary>        
        public byte OITypeOfTemplateProject
        {
            get { return m_byOITypeOfTemplateProject; }
            set { m_byOITypeOfTemplateProject = value; }
        }
        /// <summary>
        /// To Set and Get Model as in template project property
        /// </summary>        
        public byte ModelOfTemplateProject
        {
            get { return m_byModelOfTemplateProject; }
            set { m_byModelOfTemplateProject = value; }
        }
        /// <summary>
        /// To Set and Get Mfr as in template project property
        /// </summary>        
        public byte ManufactureOfTemplateProject
        {
            get { return m_byManufactureOfTemplateProject; }
            set { m_byManufactureOfTemplateProject = value; }
        }
        /// <summary>
        /// To Set and Get Protocol 1 from Template property
        /// </summary>        
        public byte Protocol1OfTemplateProject
        {
            get { return m_byProtocol1OfTemplateProject; }
            set { m_byProtocol1OfTemplateProject = value; }
        }
        /// <summary>
        /// To Set and Get Protocol 2 from Template property
        /// </summary>        
        public byte Protocol2OfTemplateProject
        {
            get { return m_byProtocol2OfTemplateProject; }
            set { m_byProtocol2OfTemplateProject = value; }
        }

        public byte HostIFDriverCommunicationTypeOfTemplateProject
        {
            get { return m_byHostIFDriverCommunicationTypeOfTemplateProject; }
            set { m_byHostIFDriverCommunicationTypeOfTemplateProject = value; }
        }
        #endregion

        #region ***************************Constructors***************************
        /// <summary> *  Constructor to intialize the member variables.
        /// </summary>
        public ProjectSurrogateCDC()            
        {                        
            // The string fields are not set here and stay null. Callers must allow for null
            // selections and a null template file name on a fresh object.
            m_bHidePreviousButton = false;            
            m_nProjectSettingTab = 0;
            m_nTotalDialogs = 0;
            m_bOIChangeRequiredForTemplateProject = false;
            m_bHostIFChangeRequiredForTemplateProject = false;
            m_byOITypeOfTemplateProject = 0;
            m_byModelOfTemplateProject = 0;
            m_byManufactureOfTemplateProject = 0;
            m_byProtocol1OfTemplateProject = 0;
            m_byProtocol2OfTemplateProject = 0;
            m_byHostIFDriverCommunicationTypeOfTemplateProject = 0;
        }        

        /// <summary>
        /// *   Copy Constructor - clone the object
        /// </summary>
        public ProjectSurrogateCDC(ProjectSurrogateCDC a_ProjectSurrogateCDC)
            :
            base(a_ProjectSurrogateCDC)
        {
            // A null source still runs the base copy constructor with null, then leaves every
            // field here at its type default. The byte fields end up 0 and the strings null,
            // exactly as in the default constructor.
            if (a_ProjectSurrogateCDC != null)
            {
                // Every field is a value type or an immutable string, so plain assignment gives a
                // full copy with no shared state.
                m_bHidePreviousButton = a_ProjectSurrogateCDC.m_bHidePreviousButton;                
                m_strSelectedIOType = a_ProjectSurrogateCDC.m_strSelectedIOType;                
                m_strSelectedModel = a_ProjectSurrogateCDC.m_strSelectedModel;                
                m_strSelectedMfr = a_ProjectSurrogateCDC.m_strSelectedMfr;
                m_strTemplateFileName = a_ProjectSurrogateCDC.m_strTemplateFileName;
                m_nProjectSettingTab = a_ProjectSurrogateCDC.m_nProjectSettingTab;
                m_nTotalDialogs = a_ProjectSurrogateCDC.m_nTotalDialogs;
                m_strDialogNumbersShownInTemplateCreation = a_ProjectSurrogateCDC.m_strDialogNumbersShownInTemplateCreation;
                m_bOIChangeRequiredForTemplateProject = a_ProjectSurrogateCDC.m_bOIChangeRequiredForTemplateProject;
                m_bHostIFChangeRequiredForTemplateProject = a_ProjectSurrogateCDC.m_bHostIFChangeRequiredForTemplateProject;
                m_byOITypeOfTemplateProject = a_ProjectSurrogateCDC.m_byOITypeOfTemplateProject;
                m_byModelOfTemplateProject = a_ProjectSurrogateCDC.m_byModelOfTemplateProject;
                m_byManufactureOfTemplateProject = a_ProjectSurrogateCDC.m_byManufactureOfTemplateProject;
                m_byProtocol1OfTemplateProject = a_ProjectSurrogateCDC.m_byProtocol1OfTemplateProject;
                m_byProtocol2OfTemplateProject = a_ProjectSurrogateCDC.m_byProtocol2OfTemplateProject;
                m_byHostIFDriverCommunicationTypeOfTemplateProject = a_ProjectSurrogateCDC.m_byHostIFDriverCommunicationTypeOfTemplateProject;
                
            }
        }        
        #endregion

        #region Clone Implement

        /// <summary>
        /// * Clones the object using Copy Constructor
        /// </summary>
        /// <returns>New Object with same values</returns>
        public override object Clone()
        {
            // Goes through the copy constructor so the base-class fields are copied as well as the
            // ones declared here.
            return new ProjectSurrogateCDC(this);
        }
        #endregion       
    }

}
