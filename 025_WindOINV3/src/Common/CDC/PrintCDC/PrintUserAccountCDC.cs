/*
 * Carries user account and security settings as plain strings, flags and Int16 or int numbers,
 * with many settings paired with a separate label string. The class has no behavior beyond its
 * constructor, which sets every string to empty, every flag to false and the numbers to 0, and
 * leaves the user list null. Whoever fills an instance must set each value, label and display text
 * separately, since nothing here derives one from another or keeps them consistent.
 */
using System;
using System.Collections.Generic;

namespace WindOINV3.Common.CDC.PrintCDC
{
    /// <summary>
    /// A mutable holder with no validation: every setter stores its value as given, including null.
    /// </summary>
    public class PrintUserAccountCDC
    {
        private string titleLabel;
        private string useSecurityFunctionsLabel;
        private bool useSecurityFunctions;
        private string userNameTitleLabel;
        private string userName;
        private string projectUserLabel;
        /// <summary>
        /// defaultUserID and defaultUser are stored separately. Nothing here looks one up from the
        /// other, so they can disagree if they are set inconsistently.
        /// </summary>
        private Int16 defaultUserID;
        private string defaultUserLabel;
        private string defaultUser;

        // Find or replace user on specific setting printing.
        private string numberLabel;
        private string userNameLabel;
        private string groupLabel;
        /// <summary>
        /// The user list starts null rather than empty, so code reading it must check for null
        /// before enumerating.
        /// </summary>
        private List<PrintProjectUserAccountCDC> userPasswordCDCArry;
        /// <summary>
        /// The count is a separate field and is not updated when the list changes. A caller that
        /// sets the list must also set this count, and the two can differ.
        /// </summary>
        private int userPasswordCDCArryCount;

        // Find or replace user by device on specific setting printing.
        private string changeUserByDeviceLabel;
        /// <summary>
        /// Each device setting keeps a raw address string and a separate display string. The pairs
        /// changeUserDevice/changeUserDeviceDisplay,
        /// storeUserNameTopDevice/storeUserNameTopDeviceDisplay and
        /// statusDevice/statusDeviceDisplay are each set independently.
        /// </summary>
        private bool changeUserByDevice;
        private string changeUserDevice;
        private string changeUserDeviceDisplay;
        private string isStoreUserNameByDeviceLabel;
        private bool isStoreUserNameByDevice;
        private string storeUserNameTopDeviceLabel;
        private string storeUserNameTopDevice;
        private string storeUserNameTopDeviceDisplay;
        private string storeUserNameDeviceLabel;
        private string backToDefaultUserLabel;
        private bool backToDefaultUser;
        /// <summary>
        /// timeOut is an Int16, so it holds values from -32768 to 32767; no unit or range is
        /// enforced here.
        /// </summary>
        private Int16 timeOut;
        private string backToDefaultUserMinuteLabel;
        private string statusOfPasswordEntryLabel;
        private bool statusOfPasswordEntry;
        private string statusDevice;
        private string statusDeviceDisplay;
        private string passwordScreenAutoLabel;
        private string operatePartObjectLabel;
        private bool operatePartObject;
        private string changeScreenLabel;
        private bool changeScreen;
        private string changeScreenAutoAfterPWDLabel;
        private bool changeScreenAutoAfterPWD;

        // #NV3_67M+ #NV3_68 When not authorized, show message.
        private string chkReportWhenNotAuthorizedLabel;
        /// <summary>
        /// The not-authorized report keeps a flag, the message text and a separate display string.
        /// Inside this class the flag neither clears nor gates the text.
        /// </summary>
        private bool chkReportWhenNotAuthorized;
        private string txtReportWhenNotAuthorized;
        private string reportWhenNotAuthorizedDisplay;
        // #NV3_67M- #NV3_68

        // #NV3_68 customize password input screen.
        private bool isCustomizePasswordInputScreens;
        /// <summary>
        /// isCustomizePasswordInputScreens is the only value in this group; the three fields that
        /// follow it are labels.
        /// </summary>
        private string customizePasswordInputScreenLabel;
        private string passwordInputScreenDefaultNoLabel;
        private string defaultCustomizePasswordInputScreenNoLabel;
        // #NV3_68 customize password input screen.


        public string TitleLabel
        {
            get { return titleLabel; }
            set { titleLabel = value; }
        }
        public string UseSecurityFunctionsLabel
        {
            get { return useSecurityFunctionsLabel; }
            set { useSecurityFunctionsLabel = value; }
        }      
        /// <summary>
        /// Setting this to false does not clear the other settings; every field keeps its own value
        /// regardless of this flag.
        /// </summary>
        public bool UseSecurityFunctions
        {
            get { return useSecurityFunctions; }
            set { useSecurityFunctions = value; }
        }      
        public string UserNameTitleLabel
        {
            get { return userNameTitleLabel; }
            set { userNameTitleLabel = value; }
        }
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        public string ProjectUserLabel
        {
            get { return projectUserLabel; }
            set { projectUserLabel = value; }
        }
        public Int16 DefaultUserID
        {
            get { return defaultUserID; }
            set { defaultUserID = value; }
        }
        public string DefaultUserLabel
        {
            get { return defaultUserLabel; }
            set { defaultUserLabel = value; }
        }
        public string DefaultUser
        {
            get { return defaultUser; }
            set { defaultUser = value; }
        }
        public string NumberLabel
        {
            get { return numberLabel; }
            set { numberLabel = value; }
        }
        public string UserNameLabel
        {
            get { return userNameLabel; }
            set { userNameLabel = value; }
        }
        public string GroupLabel
        {
            get { return groupLabel; }
            set { groupLabel = value; }
        }
        /// <summary>
        /// Returns and replaces the list reference itself, so changes made through it affect this
        /// object, and UserPasswordCDCArryCount is not adjusted.
        /// </summary>
        public List<PrintProjectUserAccountCDC> UserPasswordCDCArry
        {
            get { return userPasswordCDCArry; }
            set { userPasswordCDCArry = value; }
        }
        public int UserPasswordCDCArryCount
        {
            get { return userPasswordCDCArryCount; }
            set { userPasswordCDCArryCount = value; }
        }
        public string ChangeUserByDeviceLabel
        {
            get { return changeUserByDeviceLabel; }
            set { changeUserByDeviceLabel = value; }
        }
        /// <summary>
        /// When this is false, changeUserDevice and its display string keep whatever was stored;
        /// nothing here clears them.
        /// </summary>
        public bool ChangeUserByDevice
        {
            get { return changeUserByDevice; }
            set { changeUserByDevice = value; }
        }
        public string ChangeUserDevice
        {
            get { return changeUserDevice; }
            set { changeUserDevice = value; }
        }
        public string ChangeUserDeviceDisplay
        {
            get { return changeUserDeviceDisplay; }
            set { changeUserDeviceDisplay = value; }
        }
        public string IsStoreUserNameByDeviceLabel
        {
            get { return isStoreUserNameByDeviceLabel; }
            set { isStoreUserNameByDeviceLabel = value; }
        }      
        public bool IsStoreUserNameByDevice
        {
            get { return isStoreUserNameByDevice; }
            set { isStoreUserNameByDevice = value; }
        }
        public string StoreUserNameTopDeviceLabel
        {
            get { return storeUserNameTopDeviceLabel; }
            set { storeUserNameTopDeviceLabel = value; }
        }
        public string StoreUserNameTopDevice
        {
            get { return storeUserNameTopDevice; }
            set { storeUserNameTopDevice = value; }
        }
        public string StoreUserNameTopDeviceDisplay
        {
            get { return storeUserNameTopDeviceDisplay; }
            set { storeUserNameTopDeviceDisplay = value; }
        }
        public string StoreUserNameDeviceLabel
        {
            get { return storeUserNameDeviceLabel; }
            set { storeUserNameDeviceLabel = value; }
        }
        public string BackToDefaultUserLabel
        {
            get { return backToDefaultUserLabel; }
            set { backToDefaultUserLabel = value; }
        } 
        public bool BackToDefaultUser
        {
            get { return backToDefaultUser; }
            set { backToDefaultUser = value; }
        }
        /// <summary>
        /// Holds the Int16 exactly as set; negative values and 0 are accepted.
        /// </summary>
        public Int16 TimeOut
        {
            get { return timeOut; }
            set { timeOut = value; }
        }
        public string BackToDefaultUserMinuteLabel
        {
            get { return backToDefaultUserMinuteLabel; }
            set { backToDefaultUserMinuteLabel = value; }
        }
        public string StatusOfPasswordEntryLabel
        {
            get { return statusOfPasswordEntryLabel; }
            set { statusOfPasswordEntryLabel = value; }
        }   
        public bool StatusOfPasswordEntry
        {
            get { return statusOfPasswordEntry; }
            set { statusOfPasswordEntry = value; }
        }
        public string StatusDevice
        {
            get { return statusDevice; }
            set { statusDevice = value; }
        }
        public string StatusDeviceDisplay
        {
            get { return statusDeviceDisplay; }
            set { statusDeviceDisplay = value; }
        }
        public string PasswordScreenAutoLabel
        {
            get { return passwordScreenAutoLabel; }
            set { passwordScreenAutoLabel = value; }
        }      
        public string OperatePartObjectLabel
        {
            get { return operatePartObjectLabel; }
            set { operatePartObjectLabel = value; }
        }
        public bool OperatePartObject
        {
            get { return operatePartObject; }
            set { operatePartObject = value; }
        }
        public string ChangeScreenLabel
        {
            get { return changeScreenLabel; }
            set { changeScreenLabel = value; }
        }
        public bool ChangeScreen
        {
            get { return changeScreen; }
            set { changeScreen = value; }
        }              
        public string ChangeScreenAutoAfterPWDLabel
        {
            get { return changeScreenAutoAfterPWDLabel; }
            set { changeScreenAutoAfterPWDLabel = value; }
        }
        public bool ChangeScreenAutoAfterPWD
        {
            get { return changeScreenAutoAfterPWD; }
            set { changeScreenAutoAfterPWD = value; }
        }

        // #NV3_67M When not authorized, show message.
        public bool ChkReportWhenNotAuthorized
        {
            get { return chkReportWhenNotAuthorized; }
            set { chkReportWhenNotAuthorized = value; }
        }
        public string ChkReportWhenNotAuthorizedLabel
        {
            get { return chkReportWhenNotAuthorizedLabel; }
            set { chkReportWhenNotAuthorizedLabel = value; }
        }
        public string TxtReportWhenNotAuthorized
        {
            get { return txtReportWhenNotAuthorized; }
            set { txtReportWhenNotAuthorized = value; }
        }
        public string ReportWhenNotAuthorizedDisplay
        {
            get { return reportWhenNotAuthorizedDisplay; }
            set { reportWhenNotAuthorizedDisplay = value; }
        }


        public bool IsCustomizePasswordInputScreens
        {
            get { return isCustomizePasswordInputScreens; }
            set { isCustomizePasswordInputScreens = value; }
        }
        public string CustomizePasswordInputScreenLabel
        {
            get { return customizePasswordInputScreenLabel; }
            set { customizePasswordInputScreenLabel = value; }
        }
        public string PasswordInputScreenDefaultNoLabel
        {
            get { return passwordInputScreenDefaultNoLabel; }
            set { passwordInputScreenDefaultNoLabel = value; }
        }        
        public string DefaultCustomizePasswordInputScreenNoLabel
        {
            get { return defaultCustomizePasswordInputScreenNoLabel; }
            set { defaultCustomizePasswordInputScreenNoLabel = value; }
        }

       
        /// <summary>
        /// Every string field starts as String.Empty rather than null, so labels and values can be
        /// concatenated or measured without null checks as long as nothing later sets them to null.
        /// </summary>
        public PrintUserAccountCDC()
        {
            this.titleLabel = String.Empty;
            this.useSecurityFunctionsLabel = String.Empty;
            this.useSecurityFunctions = false;
            this.userNameTitleLabel = String.Empty;
            this.userName = String.Empty;
            this.projectUserLabel = String.Empty;
            this.defaultUserID = 0;
            this.defaultUserLabel = String.Empty;
            this.defaultUser = String.Empty;
            this.numberLabel = String.Empty;
            this.userNameLabel = String.Empty;
            this.groupLabel = string.Empty;
            // The only reference left null; its matching count starts at 0 to agree with it.
            this.userPasswordCDCArry = null;
            this.userPasswordCDCArryCount = 0;
            this.changeUserByDeviceLabel = string.Empty;
            this.changeUserByDevice = false;
            this.changeUserDevice = string.Empty;
            this.changeUserDeviceDisplay = string.Empty;
            this.isStoreUserNameByDeviceLabel = string.Empty;
            this.isStoreUserNameByDevice = false;
            this.storeUserNameTopDeviceLabel = string.Empty;
            this.storeUserNameTopDevice = String.Empty;
            this.storeUserNameTopDeviceDisplay = string.Empty;
            this.storeUserNameDeviceLabel = string.Empty;
            this.backToDefaultUserLabel = string.Empty;
            this.backToDefaultUser = false;
            this.timeOut = 0;
            this.backToDefaultUserMinuteLabel = string.Empty;
            this.statusOfPasswordEntryLabel = string.Empty;
            this.statusOfPasswordEntry = false;
            this.statusDevice = string.Empty;
            this.statusDeviceDisplay = string.Empty;
            this.passwordScreenAutoLabel = string.Empty;
            this.operatePartObjectLabel = string.Empty;
            this.operatePartObject = false;
            this.changeScreenLabel = string.Empty;
            this.changeScreen = false;
            this.changeScreenAutoAfterPWDLabel = string.Empty;
            this.changeScreenAutoAfterPWD = false;

            // The not-authorized and customized-screen groups start switched off with empty text,
            // like the other flags and strings above.
            this.chkReportWhenNotAuthorizedLabel = string.Empty;
            this.chkReportWhenNotAuthorized = false;
            this.txtReportWhenNotAuthorized = String.Empty;
            this.reportWhenNotAuthorizedDisplay = string.Empty;
            // #NV3_68 customize password input screen.
            this.isCustomizePasswordInputScreens = false;
            this.customizePasswordInputScreenLabel = String.Empty;
            this.passwordInputScreenDefaultNoLabel = String.Empty;
            this.defaultCustomizePasswordInputScreenNoLabel = String.Empty;

        }
    }
}
