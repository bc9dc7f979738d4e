/*
 * Holds ten value strings such as a title, company name and comment, ten eCheckState flags, nine
 * label strings, a Word flag and a page height. All members are plain get/set properties with no
 * checks or conversions. The constructor starts every flag at E_CHECKED, every string empty,
 * IsWord false and PageHeight 940. An object used without changes therefore has all ten flags
 * checked and blank text.
 */
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    public class PrintCoverCDC
    {
        /// <summary>
        /// Ten value strings, each empty rather than null after construction.
        /// </summary>
        private string title;
        private string createDate;
        private string manageNumber;
        private string companyName;
        private string department;
        private string creatorName;
        private string address;
        private string phoneNumber;
        private string faxNumber;
        private string comment;

        /// <summary>
        /// Ten flags, nine of which share a name with a value string. ChkProjectName has no string
        /// named ProjectName, and Title is the only value string without a Chk flag of the same
        /// name.
        /// </summary>
        private eCheckState chkProjectName;
        private eCheckState chkCreateDate;
        private eCheckState chkManageNumber;
        private eCheckState chkCompanyName;
        private eCheckState chkDepartment;
        private eCheckState chkCreatorName;
        private eCheckState chkAddress;
        private eCheckState chkPhoneNumber;
        private eCheckState chkFaxNumber;
        private eCheckState chkComment;

        /// <summary>
        /// Nine labels, one fewer than the value strings, since Title has no label field.
        /// CompanyLabel is named without "Name", unlike CompanyName.
        /// </summary>
        private string createDateLabel;
        private string manageNumberLabel;
        private string companyLabel;
        private string departmentLabel;
        private string creatorNameLabel;
        private string addressLabel;
        private string phoneNumberLabel;
        private string faxNumberLabel;
        private string commentLabel;

        /// <summary>
        /// Plain flag, false by default; this class does not act on it.
        /// </summary>
        private bool isWord;

        /// <summary>
        /// Plain int with no unit or range checked here; the constructor sets it to 940.
        /// </summary>
        private int pageHeight;

        /// <summary>
        /// Each value property only reads or writes its own field, so setting a value never changes
        /// its flag or its label.
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string CreateDate
        {
            get { return createDate; }
            set { createDate = value; }
        }

        public string ManageNumber
        {
            get { return manageNumber; }
            set { manageNumber = value; }
        }

        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public string Department
        {
            get { return department; }
            set { department = value; }
        }

        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }

        public string CreatorName
        {
            get { return creatorName; }
            set { creatorName = value; }
        }

        public string FaxNumber
        {
            get { return faxNumber; }
            set { faxNumber = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        /// <summary>
        /// Each flag property accepts any eCheckState value, including E_INVALID_CHECK, with no
        /// check.
        /// </summary>
        public eCheckState ChkProjectName
        {
            get { return chkProjectName; }
            set { chkProjectName = value; }
        }

        public eCheckState ChkCreateDate
        {
            get { return chkCreateDate; }
            set { chkCreateDate = value; }
        }

        public eCheckState ChkManageNumber
        {
            get { return chkManageNumber; }
            set { chkManageNumber = value; }
        }

        public eCheckState ChkCompanyName
        {
            get { return chkCompanyName; }
            set { chkCompanyName = value; }
        }

        public eCheckState ChkAddress
        {
            get { return chkAddress; }
            set { chkAddress = value; }
        }

        public eCheckState ChkDepartment
        {
            get { return chkDepartment; }
            set { chkDepartment = value; }
        }

        public eCheckState ChkPhoneNumber
        {
            get { return chkPhoneNumber; }
            set { chkPhoneNumber = value; }
        }

        public eCheckState ChkCreatorName
        {
            get { return chkCreatorName; }
            set { chkCreatorName = value; }
        }

        public eCheckState ChkFaxNumber
        {
            get { return chkFaxNumber; }
            set { chkFaxNumber = value; }
        }

        public eCheckState ChkComment
        {
            get { return chkComment; }
            set { chkComment = value; }
        }

        public string CreateDateLabel
        {
            get { return createDateLabel; }
            set { createDateLabel = value; }
        }

        public string ManageNumberLabel
        {
            get { return manageNumberLabel; }
            set { manageNumberLabel = value; }
        }

        public string CompanyLabel
        {
            get { return companyLabel; }
            set { companyLabel = value; }
        }

        public string DepartmentLabel
        {
            get { return departmentLabel; }
            set { departmentLabel = value; }
        }

        public string CreatorNameLabel
        {
            get { return creatorNameLabel; }
            set { creatorNameLabel = value; }
        }

        public string AddressLabel
        {
            get { return addressLabel; }
            set { addressLabel = value; }
        }

        public string PhoneNumberLabel
        {
            get { return phoneNumberLabel; }
            set { phoneNumberLabel = value; }
        }

        public string FaxNumberLabel
        {
            get { return faxNumberLabel; }
            set { faxNumberLabel = value; }
        }

        public string CommentLabel
        {
            get { return commentLabel; }
            set { commentLabel = value; }
        }

        public bool IsWord
        {
            get { return isWord; }
            set { isWord = value; }
        }

        public int PageHeight
        {
            get { return pageHeight; }
            set { pageHeight = value; }
        }

        /// <summary>
        /// Every flag starts at E_CHECKED, not at an invalid marker as in the channel and e-mail
        /// classes of this namespace. A fresh object therefore counts all ten items as checked
        /// until a caller clears them.
        /// </summary>
        public PrintCoverCDC()
        {
            this.title = string.Empty;
            this.createDate = string.Empty;
            this.manageNumber = string.Empty;
            this.companyName = string.Empty;
            this.address = string.Empty;
            this.department = string.Empty;
            this.phoneNumber = string.Empty;
            this.creatorName = string.Empty;
            this.faxNumber = string.Empty;
            this.comment = string.Empty;
            this.chkProjectName = eCheckState.E_CHECKED;
            this.chkCreateDate = eCheckState.E_CHECKED;
            this.chkManageNumber = eCheckState.E_CHECKED;
            this.chkCompanyName = eCheckState.E_CHECKED;
            this.chkAddress = eCheckState.E_CHECKED;
            this.chkDepartment = eCheckState.E_CHECKED;
            this.chkPhoneNumber = eCheckState.E_CHECKED;
            this.chkCreatorName = eCheckState.E_CHECKED;
            this.chkFaxNumber = eCheckState.E_CHECKED;
            this.chkComment = eCheckState.E_CHECKED;
            this.createDateLabel = string.Empty;
            this.manageNumberLabel = string.Empty;
            this.companyLabel = string.Empty;
            this.departmentLabel = string.Empty;
            this.addressLabel = string.Empty;
            this.phoneNumberLabel = string.Empty;
            this.creatorNameLabel = string.Empty;
            this.faxNumberLabel = string.Empty;
            this.commentLabel = string.Empty;
            this.isWord = false;
            this.pageHeight = 940;
        }
    }
}
