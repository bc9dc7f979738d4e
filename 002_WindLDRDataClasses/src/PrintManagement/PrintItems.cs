/*
 * Plain data holders for print configuration: which report sections are selected (PrintItems),
 * ladder page layout, which tag-name categories to include, ladder and person details, cover-page
 * field flags, header and footer text, and cross-reference options. There is no logic beyond
 * defaults; every property is a get/set pair over a backing field. Nested settings objects are
 * created in field initializers, so a freshly constructed holder returns non-null sub-objects from
 * its getters. Setters store whatever reference they are given, with no null check and no copy, so
 * a caller that passes an object in shares it with the holder.
 */
using System;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.ResourceManagement;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PrintManagement
{
    /// <summary>
    /// Top-level selection of print sections; on construction only Ladder is true and every other
    /// section flag is false, so a new instance selects the ladder listing alone.
    /// </summary>
    public class PrintItems : IPrintItems
    {
        #region Members
        /// <summary>
        /// Default true is what makes the ladder the one section selected on a fresh instance.
        /// </summary>
        private bool ladder = true;
        

        /// <summary>
        /// These unmodified fields are private by C# default, just like the ones marked private.
        /// </summary>
        bool coverPage = false;

        bool functionAreaSettings = false;

        bool crossReference = false;

        bool tagName = false;

        bool exDataRegisterSettings = false;

        bool expansionModuleSettings = false;

        /// <summary>
        /// Created eagerly so LadderSettings is non-null before any setter runs; assigning null
        /// through the property later is not prevented.
        /// </summary>
        private ILadderSettings ladderSettings = new LadderSettings();

        /// <summary>
        /// Same eager creation as ladderSettings, starting with every tag category flag set to
        /// true.
        /// </summary>
        private ITagNamePrintSettings tagNamePrintSettings = new TagNamePrintSettings();
        #region generel settion
        /// <summary>
        /// General settings start unselected, like the other optional sections.
        /// </summary>
        private bool generalSettings = false;
        /// <summary>
        /// The three footer defaults are looked up by key from XMLResourceManager.Default while the
        /// PrintItems instance is being constructed; the returned strings are stored once and are
        /// not looked up again afterwards, so each instance keeps the text it received at creation.
        /// </summary>
        private string footerSetting1 = XMLResourceManager.Default.GetMLString("PLC_TYPE_1");
        private string footerSetting2 = XMLResourceManager.Default.GetMLString("COVERSET_LADDERINFO_TITLE");
        private string footerSetting3 = XMLResourceManager.Default.GetMLString("IDS_PAGE_MAX_PAGE_01");
        #endregion
        #endregion
        #region IPrintItems members
        public bool CoverPage
        {
            get { return this.coverPage; }
            set { this.coverPage = value; }
        }

        public bool Ladder
        {
            get { return this.ladder; }
            set { this.ladder = value; }
        }

        public bool FunctionAreaSettings
        {
            get { return this.functionAreaSettings; }
            set { this.functionAreaSettings = value; }
        }

        public bool CrossReference
        {
            get { return this.crossReference; }
            set { this.crossReference = value; }
        }

        public bool TagName
        {
            get { return this.tagName; }
            set { this.tagName = value; }
        }

        public bool ExDataRegisterSettings
        {
            get { return this.exDataRegisterSettings; }
            set { this.exDataRegisterSettings = value; }
        }

        public bool ExpansionModuleSettings
        {
            get { return this.expansionModuleSettings; }
            set { this.expansionModuleSettings = value; }
        }

        /// <summary>
        /// The setter swaps the whole settings object; callers that kept the previous reference
        /// keep editing the old object, which this holder no longer sees.
        /// </summary>
        public ILadderSettings LadderSettings
        {
            get { return ladderSettings; }
            set { ladderSettings = value; }
        }

        public ITagNamePrintSettings TagNamePrintSettings
        {
            get { return tagNamePrintSettings; }
            set { tagNamePrintSettings = value; }
        }

        /// <summary>
        /// Only a flag; the footer strings below are stored and returned independently of it.
        /// </summary>
        public bool GeneralSettings
        {
            get { return generalSettings; }
            set { generalSettings = value; }
        }

        public string FooterSetting1
        {
            get { return footerSetting1; }
            set { footerSetting1 = value; }
        }

        public string FooterSetting2
        {
            get { return footerSetting2; }
            set { footerSetting2 = value; }
        }


        public string FooterSetting3
        {
            get { return footerSetting3; }
            set { footerSetting3 = value; }
        }
        #endregion
    }  
    /// <summary>
    /// Ladder page layout values; all four margins start at 5 and rung printing options start
    /// enabled, with no range checking on any setter, so negative margins or a zero zoom are stored
    /// as given.
    /// </summary>
    public class LadderSettings : ILadderSettings
    {
        #region Members
        private int ladderListMarginLeft = 5;
        private int ladderListMarginRight = 5;
        private int ladderListMarginTop = 5;
        private int ladderListMarginBottom = 5;
        private bool printRungContinously = true;
        private bool printRungNumbers = true;
        /// <summary>
        /// PrintZoomFactor reads and writes this field; the starting value 1.00f is the unscaled
        /// factor, and e.g. setting 1.5f is returned unchanged as 1.5f.
        /// </summary>
        private float printZoomPercentage = 1.00f;
        /// <summary>
        /// Not initialized, so it holds the zero value of ScalingOptions until
        /// ScalingOptionSelected is assigned.
        /// </summary>
        private Enums.ScalingOptions selectedScalingOption;
        #endregion

        #region ILadderSettings members
        public int LadderListMarginLeft 
        {
            get { return ladderListMarginLeft; }
            set { ladderListMarginLeft = value; }
        }

        public int LadderListMarginRight
        {
            get { return ladderListMarginRight; }
            set { ladderListMarginRight = value; }
        }

        public int LadderListMarginTop
        {
            get { return ladderListMarginTop; }
            set { ladderListMarginTop = value; }
        }

        public int LadderListMarginBottom
        {
            get { return ladderListMarginBottom; }
            set { ladderListMarginBottom = value; }
        }

        public bool PrintRungContinously
        {
            get { return printRungContinously; }
            set { printRungContinously = value; }
        }

        public bool PrintRungNumbers
        {
            get { return printRungNumbers; }
            set { printRungNumbers = value; }
        }

        public float PrintZoomFactor
        {
            get { return printZoomPercentage; }
            set { printZoomPercentage = value; }
        }

        public Enums.ScalingOptions ScalingOptionSelected
        {
            get { return selectedScalingOption; }
            set { selectedScalingOption = value; }
        }
        #endregion        
    }
    /// <summary>
    /// One flag per tag category, thirteen in all, each starting true, so a new instance includes
    /// every category until individual flags are cleared.
    /// </summary>
    public class TagNamePrintSettings : ITagNamePrintSettings
    {
        #region Members
        private bool input = true;
        private bool output = true;
        private bool linkRegister = true;
        private bool internalRelay = true;
        private bool shiftRegister = true;
        private bool timerContact = true;
        private bool timerPreset = true;
        private bool timerCurrent = true;
        private bool counterContact = true;
        private bool counterPreset = true;
        private bool counterCurrent = true;
        private bool dataRegister = true;
        /// <summary>
        /// Undefined also defaults to true, consistent with every other category flag.
        /// </summary>
        private bool undefined = true;
        #endregion

        #region ITagNamePrintSettings members
        public bool Input 
        {
            get { return input; }
            set { input = value; }
        }

        public bool Output
        {
            get { return output; }
            set { output = value; }
        }

        public bool LinkRegister
        {
            get { return linkRegister; }
            set { linkRegister = value; }
        }

        public bool InternalRelay
        {
            get { return internalRelay; }
            set { internalRelay = value; }
        }

        public bool ShiftRegister
        {
            get { return shiftRegister; }
            set { shiftRegister = value; }
        }

        public bool TimerContact
        {
            get { return timerContact; }
            set { timerContact = value; }
        }

        public bool TimerPreset
        {
            get { return timerPreset; }
            set { timerPreset = value; }
        }

        public bool TimerCurrent
        {
            get { return timerCurrent; }
            set { timerCurrent = value; }
        }

        public bool CounterContact
        {
            get { return counterContact; }
            set { counterContact = value; }
        }

        public bool CounterPreset
        {
            get { return counterPreset; }
            set { counterPreset = value; }
        }

        public bool CounterCurrent
        {
            get { return counterCurrent; }
            set { counterCurrent = value; }
        }

        public bool DataRegister
        {
            get { return dataRegister; }
            set { dataRegister = value; }
        }

        public bool Undefined
        {
            get { return undefined; }
            set { undefined = value; }
        }
        #endregion        
    }
    /// <summary>
    /// Groups the descriptive ladder details, two person records and a free-text comment; each
    /// sub-object is created when the instance is, so none starts null.
    /// </summary>
    public class LadderInfoSettings : ILadderInfoSettings
        {
            #region Members
            private ILadderInfo ladderInfo = new LadderInfo();
            /// <summary>
            /// Both person slots are typed IPersonInfo but filled with the two distinct subclasses,
            /// which carry identical members inherited from PersonInfo.
            /// </summary>
            private IPersonInfo programmerInfo = new ProgrammerInfo();
            private IPersonInfo userInfo = new UserInfo();
            /// <summary>
            /// Starts as an empty string, not null, so callers can read its length without a null
            /// test on a fresh instance.
            /// </summary>
            private String comment = string.Empty;
            #endregion

            #region ILadderInfo members
            public ILadderInfo LadderInfo
            {
                get { return ladderInfo; }
                set { ladderInfo = value; }
            }

            public IPersonInfo ProgrammerInfo
            {
                get { return programmerInfo; }
                set { programmerInfo = value; }
            }

            public IPersonInfo UserInfo
            {
                get { return userInfo; }
                set { userInfo = value; }
            }

            public String Comment
            {
                get { return this.comment; }
                set { this.comment = value; }
            }
            #endregion
        }

        /// <summary>
        /// Text details start empty and both dates start at the construction day.
        /// </summary>
        public class LadderInfo : ILadderInfo
        {
            #region Members
            private string title = string.Empty;
            /// <summary>
            /// DateTime.Today gives the current local date with the time set to midnight, taken
            /// when the LadderInfo is constructed, so two instances created on different days start
            /// with different dates.
            /// </summary>
            private DateTime createdOn = DateTime.Today;
            private DateTime deliveredOn = DateTime.Today;
            private string controlNo = string.Empty;
            private string version = string.Empty;
            #endregion

            #region ILadderInfo members
            public string Title
            {
                get { return this.title; }
                set { this.title = value; }
            }

            public DateTime CreatedOn
            {
                get { return this.createdOn; }
                set { this.createdOn = value; }
            }

            public DateTime DeliveredOn
            {
                 get { return this.deliveredOn; }
                 set { this.deliveredOn = value; }
             }

            public string ControlNo
            {
                get { return this.controlNo; }
                set { this.controlNo = value; }
            }

            public string Version
            {
                get { return this.version; }
                set { this.version = value; }
            }
            #endregion
        }

        /// <summary>
        /// Six contact strings, each starting as an empty string rather than null; setters accept
        /// any value including null.
        /// </summary>
        public class PersonInfo : IPersonInfo
        {
            #region Members
            private string company    = string.Empty;
            private string address    = string.Empty;
            private string department = string.Empty;
            private string name       = string.Empty;
            private string phone      = string.Empty;
            private string fax        = string.Empty;
            #endregion

            #region IPersonInfo members
            public string Company
            {
                get { return this.company; }
                set { this.company = value; }
            }

            public string Address
            {
                get { return this.address; }
                set { this.address = value; }
            }

            public string Department
            {
                get { return this.department; }
                set { this.department = value; }
            }

            public string Name
            {
                get { return this.name; }
                set { this.name = value; }
            }

            public string Phone
            {
                get { return this.phone; }
                set { this.phone = value; }
            }

            public string Fax
            {
                get { return this.fax; }
                set { this.fax = value; }
            }
            #endregion
        }

        /// <summary>
        /// Adds no members; it exists only as a separate type derived from PersonInfo.
        /// </summary>
        public class ProgrammerInfo : PersonInfo
        {
        }

        /// <summary>
        /// Same as ProgrammerInfo: no members of its own, only a distinct type.
        /// </summary>
        public class UserInfo : PersonInfo
        {
        }

        /// <summary>
        /// Each property wraps a public field declared below, so code can reach the same storage
        /// either through the property or the field directly; both routes read and write the one
        /// value.
        /// </summary>
        public  class CoverPageSettings : ICoverPageSettings
        {            
            public ILadderInfoCPS LadderInfoCPS
            {
                get { return ladderInfo_CPS; }
                set { ladderInfo_CPS = value; }
            }

            public IPersonInfoCPS ProgrammerInfoCPS
            {
                get { return programmerInfo_CPS; }
                set { programmerInfo_CPS = value; }
            }

            public IPersonInfoCPS UserInfoCPS
            {
                get { return userInfo_CPS; }
                set { userInfo_CPS = value; }
            }

            /// <summary>
            /// Public fields initialized here, which is why the properties above return non-null
            /// objects on a fresh instance.
            /// </summary>
            public ILadderInfoCPS ladderInfo_CPS = new LadderInfoCPS();

            public IPersonInfoCPS programmerInfo_CPS = new ProgrammerInfoCPS();

            public IPersonInfoCPS userInfo_CPS = new UserInfoCPS();
        }

        /// <summary>
        /// One boolean per LadderInfo field (title, created, delivered, control number, version),
        /// all starting true.
        /// </summary>
        public class LadderInfoCPS : ILadderInfoCPS
        {
            #region LadderInfoCPS members
            private bool title = true;

            private bool createdOn = true;

            private bool deliveredOn = true;

            private bool controlNo = true;

            private bool version = true;

            public bool Title
            {
                get { return this.title; }
                set { this.title = value; }
            }

            public bool CreatedOn
            {
                get { return this.createdOn; }
                set { this.createdOn = value; }
            }

            public bool DeliveredOn
            {
                get { return this.deliveredOn; }
                set { this.deliveredOn = value; }
            }

            public bool ControlNo
            {
                get { return this.controlNo; }
                set { this.controlNo = value; }
            }

            public bool Version
            {
                get { return this.version; }
                set { this.version = value; }
            }
            #endregion
        }

        /// <summary>
        /// One boolean per PersonInfo field, all six starting true; the programmer and user
        /// subclasses below inherit these defaults unchanged.
        /// </summary>
        public class PersonInfoCPS : IPersonInfoCPS
        {
            #region PersonInfoCPS members
            private bool company = true;

            private bool address = true;

            private bool department = true;

            private bool name = true;

            private bool phone = true;

            private bool fax = true;

            public bool Company
            {
                get { return this.company; }
                set { this.company = value; }
            }

            public bool Address
            {
                get { return this.address; }
                set { this.address = value; }
            }

            public bool Department
            {
                get { return this.department; }
                set { this.department = value; }
            }

            public bool Name
            {
                get { return this.name; }
                set { this.name = value; }
            }

            public bool Phone
            {
                get { return this.phone; }
                set { this.phone = value; }
            }

            public bool Fax
            {
                get { return this.fax; }
                set { this.fax = value; }
            }
            #endregion
        }

        /// <summary>
        /// Distinct type with no members, paired with ProgrammerInfo in the same way UserInfoCPS
        /// pairs with UserInfo.
        /// </summary>
        public class ProgrammerInfoCPS : PersonInfoCPS
        {
        }

        public class UserInfoCPS : PersonInfoCPS
        {
        }
        /// <summary>
        /// This Class contains all the data related to header and footer settings
        /// </summary>
        public class HeaderAndFooterSettings : IHeaderAndFooterSettings
        {
            /// <summary>
            /// Header and footer text start empty; each alignment is a nullable bool, so it can
            /// hold true, false or null, and both start at true.
            /// </summary>
            private string header            = string.Empty;
            private bool? headerAlignment    = true;
            private string footer            = string.Empty;
            private bool? footerAlignment    = true;

            public string Header
            {
                get { return this.header; }
                set { this.header = value; }
            }
            /// <summary>
            /// Being bool?, callers reading this must handle null as well as true and false.
            /// </summary>
            public bool? HeaderAlignment
            {
                get { return this.headerAlignment; }
                set { this.headerAlignment = value; } 
            }

            public string Footer
            {
                get { return this.footer; }
                set { this.footer = value; }
            }
            public bool? FooterAlignment 
            { 
                get { return this.footerAlignment; } 
                set { this.footerAlignment = value; } 
            }    
        }
        /// <summary>
        /// Cross-reference output options; a label per item starts enabled and the format option
        /// starts at the enum's zero value.
        /// </summary>
        public class CrossReferenceSettings : ICrossReferenceSettings
        {
            #region Members
            private bool printLabelForEachItem = true;
            /// <summary>
            /// Left uninitialized, so it reads as the CrossReferenceOptions zero value until
            /// CrossReferenceOptionSelected is set.
            /// </summary>
            private Enums.CrossReferenceOptions crossReferenceOptionSelected;
            #endregion

            #region ICrossReferenceSettings
            /// <summary>
            /// Property to set and return the selected format option.
            /// </summary>
            public Enums.CrossReferenceOptions CrossReferenceOptionSelected
            {
                get { return crossReferenceOptionSelected; }
                set { crossReferenceOptionSelected = value; }
            }
            /// <summary>
            /// Property to set and return whether a label is printed for each item.
            /// </summary>
            public bool PrintLabelForEachItem
            {
                get { return printLabelForEachItem; }
                set { printLabelForEachItem = value; }
            }
     #endregion
        }
  
 }
