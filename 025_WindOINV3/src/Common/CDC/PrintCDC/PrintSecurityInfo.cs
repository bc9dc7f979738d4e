/*
 * Plain data holders, without [Serializable], for printing a project's security settings.
 * PrintSecuritySettingCDC is the container. It holds caption strings, a list of
 * PrintProjectSecurityCDC groups (each with its own list of PrintOperationCDC entries), a list of
 * PrintWebPageCDC entries with a separately stored count, a no-data message and a use-security
 * flag. PrintProjectUserAccountCDC holds a user's ID, name and assigned groups and is not
 * referenced by the other classes here. None of the classes applies any logic beyond setting
 * defaults in its constructor.
 */
using System.Collections.Generic;

namespace WindOINV3.Common.CDC.PrintCDC
{
    /// <summary>
    /// One web page entry for the printed security report: file name, an integer access-rights
    /// value and optional labels.
    /// </summary>
    public class PrintWebPageCDC
    {
        private string fileName;
        /// <summary>
        /// File name Web page.
        /// Defaut value is empty.
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        private int permission;
        /// <summary>
        /// Web page User access rights
        /// </summary>
        public int Permission
        {
            get { return this.permission; }
            set { this.permission = value; }
        }
        /// <summary>
        /// Null by default, not an empty list, so readers check for null before iterating.
        /// </summary>
        private List<string> permissionLabelList;
        /// <summary>
        /// PermissionLabelList
        /// </summary>
        public List<string> PermissionLabelList
        {
            get { return permissionLabelList; }
            set { permissionLabelList = value; }
        }

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public PrintWebPageCDC()
        {
            this.fileName = string.Empty;
            this.permission = 0;
            this.permissionLabelList = null;
        }
        #endregion Constructor
    }

    /// <summary>
    /// One security group for printing: its ID, name, list of operation entries and an integer
    /// group authority value.
    /// </summary>
    public class PrintProjectSecurityCDC
    {
        #region Local variables
        private int groupID;
        private string groupName;
        private List<PrintOperationCDC> authority;
        private int groupAuthority;
        #endregion Local variables

        #region Properties
        /// <summary>
        /// GroupID
        /// </summary>
        public int GroupID
        {
            get { return this.groupID; }
            set { this.groupID = value; }
        }
        /// <summary>
        /// GroupName
        /// </summary>
        public string GroupName
        {
            get { return this.groupName; }
            set { this.groupName = value; }
        }
        /// <summary>
        /// PrintOperation
        /// </summary>
        public List<PrintOperationCDC> Authority
        {
            get { return this.authority; }
            set { this.authority = value; }
        }
        /// <summary>
        /// Group Authority
        /// </summary>
        public int GroupAuthority
        {
            get { return this.groupAuthority; }
            set { this.groupAuthority = value; }
        }
        #endregion Properties

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public PrintProjectSecurityCDC()
        {
            this.groupID = 0;
            this.groupName = string.Empty;
            // Authority is the only collection in these print classes that starts as an empty list
            // rather than null.
            this.Authority = new List<PrintOperationCDC>();
            // Defaults to 7, unlike the other integer fields in these classes, which all start at
            // 0.
            this.groupAuthority = 7;
        }
        #endregion Construction
    }

    /// <summary>
    /// A single operation name as held in a group's Authority list; starts as an empty string.
    /// </summary>
    public class PrintOperationCDC
    {
        #region local variables
        private string operation;
        #endregion

        #region Properties
        /// <summary>
        /// Operation
        /// </summary>
        public string Operation
        {
            get { return operation; }
            set { operation = value; }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public PrintOperationCDC()
        {
            this.Operation = string.Empty;
        }
        #endregion Construction
    }

    /// <summary>
    /// A user account row with a numeric ID, a name and the assigned groups kept in a single
    /// string.
    /// </summary>
    public class PrintProjectUserAccountCDC
    {
        private int userID;
        private string userName;
        private string assignedGroups;

        public int UserID
        {
            get { return this.userID; }
            set { this.userID = value; }
        }

        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }

        public string AssignedGroups
        {
            get { return this.assignedGroups; }
            set { this.assignedGroups = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PrintProjectUserAccountCDC()
        {
            this.userID = 0;
            this.userName = string.Empty;
            this.assignedGroups = string.Empty;
        }
    }


    /// <summary>
    /// Container for everything printed about security: captions, the group list, the web page list
    /// and its count, a no-data message and whether security functions are in use.
    /// </summary>
    public class PrintSecuritySettingCDC
    {
        private string titleLabel;
        private string groupTtitleLabel;
        private string bodyTtitleLabel;
        private string webPageTitleLabel;
        private string groupIDLabel;
        private string groupNameLabel;
        private string authorityLabel;
        private List<PrintProjectSecurityCDC> lstProjectSecurityCDC;
        private string fileLabel;
        private List<PrintWebPageCDC> lstPrintWebPageCDC;
        /// <summary>
        /// Stored apart from LstPrintWebPageCDC; assigning the list does not update this count, so
        /// the two can differ unless both are set.
        /// </summary>
        private int lstPrintWebPageCount;
        private string noDataMsg;
        private bool useSecurityFunctions;

        /// <summary>
        /// Constructor
        /// </summary>
        public PrintSecuritySettingCDC()
        {
            this.titleLabel = string.Empty;
            this.groupTtitleLabel = string.Empty;
            this.bodyTtitleLabel = string.Empty;
            this.webPageTitleLabel = string.Empty;
            this.groupIDLabel = string.Empty;
            this.groupNameLabel = string.Empty;
            this.authorityLabel = string.Empty;
            this.lstProjectSecurityCDC = null;
            this.fileLabel = string.Empty;
            this.lstPrintWebPageCDC = null;
            this.lstPrintWebPageCount = 0;
            this.noDataMsg = string.Empty;
            this.useSecurityFunctions = false;
        }
        /// <summary>
        /// Print title string
        /// </summary>
        public string TitleLabel
        {
            get { return this.titleLabel; }
            set { this.titleLabel = value; }
        }
        /// <summary>
        /// Print group title string
        /// </summary>
        public string GroupTtitleLabel
        {
            get { return this.groupTtitleLabel; }
            set { this.groupTtitleLabel = value; }
        }
        /// <summary>
        /// Print body title string
        /// </summary>
        public string BodyTtitleLabel
        {
            get { return this.bodyTtitleLabel; }
            set { this.bodyTtitleLabel = value; }
        }
        /// <summary>
        /// Print web title string
        /// </summary>
        public string WebPageTitleLabel
        {
            get { return this.webPageTitleLabel; }
            set { this.webPageTitleLabel = value; }
        }
        /// <summary>
        /// GroupID string
        /// </summary>
        public string GroupIDLabel
        {
            get { return this.groupIDLabel; }
            set { this.groupIDLabel = value; }
        }
        /// <summary>
        /// GroupName string
        /// </summary>
        public string GroupNameLabel
        {
            get { return this.groupNameLabel; }
            set { this.groupNameLabel = value; }
        }
        /// <summary>
        /// Authority string
        /// </summary>
        public string AuthorityLabel
        {
            get { return this.authorityLabel; }
            set { this.authorityLabel = value; }
        }
        /// <summary>
        /// lstProjectSecurityCDC
        /// </summary>
        public List<PrintProjectSecurityCDC> LstProjectSecurityCDC
        {
            get { return this.lstProjectSecurityCDC; }
            set { this.lstProjectSecurityCDC = value; }
        }
        /// <summary>
        /// File label
        /// </summary>
        public string FileLabel
        {
            get { return this.fileLabel; }
            set { this.fileLabel = value; }
        }
        /// <summary>
        /// lstPrintWebPageCDC
        /// </summary>
        public List<PrintWebPageCDC> LstPrintWebPageCDC
        {
            get { return this.lstPrintWebPageCDC; }
            set { this.lstPrintWebPageCDC = value; }
        }
        public int LstPrintWebPageCount
        {
            get { return this.lstPrintWebPageCount; }
            set { this.lstPrintWebPageCount = value; }
        }
        /// <summary>
        /// No data string
        /// </summary>
        public string NoDataMsg
        {
            get { return this.noDataMsg; }
            set { this.noDataMsg = value; }
        }
        /// <summary>
        /// UseSecurityFunctions
        /// </summary>
        public bool UseSecurityFunctions
        {
            get { return this.useSecurityFunctions; }
            set { this.useSecurityFunctions = value; }
        }
    }
}
