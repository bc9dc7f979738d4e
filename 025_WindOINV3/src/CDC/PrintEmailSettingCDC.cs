/*
 * Holds heading labels, a mode, a list of PrintEmailSettingsDataRangeCDC rows with a separate
 * count, and a message string for e-mail settings. Every property is a bare field accessor, so
 * only whoever fills the object keeps the list, its count and the strings in agreement. The
 * constructor leaves the list null, the count 0, the mode E_MODE_NOT_SET and all strings empty.
 */
using System.Collections.Generic;
using WindOINV3.CDC;
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    public class PrintEmailSettingCDC
    {
        /// <summary>
        /// Starts as E_MODE_NOT_SET; nothing in this class branches on it.
        /// </summary>
        private eCurrentMode emailSettingMode;

        public eCurrentMode EmailSettingMode
        {
            get { return emailSettingMode; }
            set { emailSettingMode = value; }
        }

        private string titleLabel;

        public string TitleLabel
        {
            get { return titleLabel; }
            set { titleLabel = value; }
        }

        /// <summary>
        /// These labels and the seven Detail-prefixed ones below are separate fields, so each must
        /// be filled even where two hold the same text.
        /// </summary>
        private string emailNumberLabel;

        public string EmailNumberLabel
        {
            get { return emailNumberLabel; }
            set { emailNumberLabel = value; }
        }

        private string subjectLabel;

        public string SubjectLabel
        {
            get { return subjectLabel; }
            set { subjectLabel = value; }
        }

        private string triggerTypeLabel;

        public string TriggerTypeLabel
        {
            get { return triggerTypeLabel; }
            set { triggerTypeLabel = value; }
        }

        private string triggerConditionLabel;

        public string TriggerConditionLabel
        {
            get { return triggerConditionLabel; }
            set { triggerConditionLabel = value; }
        }

        private string detailEmailNumberLabel;

        public string DetailEmailNumberLabel
        {
            get { return detailEmailNumberLabel; }
            set { detailEmailNumberLabel = value; }
        }

        private string detailEmailContentLabel;

        public string DetailEmailContentLabel
        {
            get { return detailEmailContentLabel; }
            set { detailEmailContentLabel = value; }
        }

        private string detailEmailToLabel;

        public string DetailEmailToLabel
        {
            get { return detailEmailToLabel; }
            set { detailEmailToLabel = value; }
        }

        private string detailEmailCCLabel;

        public string DetailEmailCCLabel
        {
            get { return detailEmailCCLabel; }
            set { detailEmailCCLabel = value; }
        }

        private string detailEmailBCCLabel;

        public string DetailEmailBCCLabel
        {
            get { return detailEmailBCCLabel; }
            set { detailEmailBCCLabel = value; }
        }

        private string detailEmailSubjectLabel;

        public string DetailEmailSubjectLabel
        {
            get { return detailEmailSubjectLabel; }
            set { detailEmailSubjectLabel = value; }
        }

        private string detailEmailAttachFileLabel;

        public string DetailEmailAttachFileLabel
        {
            get { return detailEmailAttachFileLabel; }
            set { detailEmailAttachFileLabel = value; }
        }

        /// <summary>
        /// Null after construction, so readers must test for null before walking it. The getter
        /// returns the list itself, so edits made through it change this object.
        /// </summary>
        private List<PrintEmailSettingsDataRangeCDC> emailSettingsList;

        public List<PrintEmailSettingsDataRangeCDC> EmailSettingsList
        {
            get { return emailSettingsList; }
            set { emailSettingsList = value; }
        }

        /// <summary>
        /// Not tied to EmailSettingsList. Adding 2 entries leaves this at 0 until it is set to 2.
        /// </summary>
        private int emailSettingsListCount;

        public int EmailSettingsListCount
        {
            get { return emailSettingsListCount; }
            set { emailSettingsListCount = value; }
        }

        /// <summary>
        /// Message named for the no-data case; no code here chooses when it applies.
        /// </summary>
        private string noDataMsg;

        public string NoDataMsg
        {
            get { return noDataMsg; }
            set { noDataMsg = value; }
        }

        #region Constructor

        public PrintEmailSettingCDC()
        {
            this.emailSettingMode = eCurrentMode.E_MODE_NOT_SET;
            this.titleLabel = string.Empty;
            this.emailNumberLabel = string.Empty;
            this.subjectLabel = string.Empty;
            this.triggerTypeLabel = string.Empty;
            this.triggerConditionLabel = string.Empty;
            this.detailEmailNumberLabel = string.Empty;
            this.detailEmailContentLabel = string.Empty;
            this.detailEmailToLabel = string.Empty;
            this.detailEmailCCLabel = string.Empty;
            this.detailEmailBCCLabel = string.Empty;
            this.detailEmailSubjectLabel = string.Empty;
            this.detailEmailAttachFileLabel = string.Empty;
            this.emailSettingsList = null;
            this.emailSettingsListCount = 0;
            this.noDataMsg = string.Empty;
        }

        #endregion
    }
}
