/*
 * Holds heading labels, a list of PrintFTPFileTransferSettingCDC rows with a separate count, and a
 * message string for FTP file transfer. Properties only get and set. The constructor leaves the
 * labels and message empty, the list null and the count 0.
 */
using System.Collections.Generic;
using WindOINV3.CDC;

namespace WindOINV3.CDC
{
    public class PrintFtpFileTransferCDC
    {
        private string titleLabel;
        
        public string TitleLabel
        {
            get { return titleLabel; }
            set { titleLabel = value; }
        }

        private string numberIDLabel;

        public string NumberIDLabel
        {
            get { return numberIDLabel; }
            set { numberIDLabel = value; }
        }

        private string ftpTransferSourceLabel;

        public string FtpTransferSourceLabel
        {
            get { return ftpTransferSourceLabel; }
            set { ftpTransferSourceLabel = value; }
        }

        private string ftpTransferDestinationLabel;

        public string FtpTransferDestinationLabel
        {
            get { return ftpTransferDestinationLabel; }
            set { ftpTransferDestinationLabel = value; }
        }
        
        private string ftpTriggerTypeLabel;

        public string FtpTriggerTypeLabel
        {
            get { return ftpTriggerTypeLabel; }
            set { ftpTriggerTypeLabel = value; }
        }

        private string ftpTriggerConditionLabel;

        public string FtpTriggerConditionLabel
        {
            get { return ftpTriggerConditionLabel; }
            set { ftpTriggerConditionLabel = value; }
        }

        /// <summary>
        /// The field name differs from its property, FtpFileTransferSettingCDCList, so anything
        /// that reads the value by member name must use the property. The list is null after
        /// construction.
        /// </summary>
        private List<PrintFTPFileTransferSettingCDC> lstFtpFileFileTransferSettingCDC;

        public List<PrintFTPFileTransferSettingCDC> FtpFileTransferSettingCDCList
        {
            get { return lstFtpFileFileTransferSettingCDC; }
            set { lstFtpFileFileTransferSettingCDC = value; }
        }

        /// <summary>
        /// Not derived from the list. A list with 4 entries still reads 0 here until this is set to
        /// 4.
        /// </summary>
        private int ftpFileTransferSettingCDCListCount;

        public int FtpFileTransferSettingCDCListCount
        {
            get { return ftpFileTransferSettingCDCListCount; }
            set { ftpFileTransferSettingCDCListCount = value; }
        }

        /// <summary>
        /// Named for the no-data case; no code here decides when it is used.
        /// </summary>
        private string noDataMsg;

        public string NoDataMsg
        {
            get { return noDataMsg; }
            set { noDataMsg = value; }
        }

        public PrintFtpFileTransferCDC()
        {
            this.titleLabel = string.Empty;
            this.numberIDLabel = string.Empty;
            this.ftpTransferSourceLabel = string.Empty;
            this.ftpTransferDestinationLabel = string.Empty;
            this.ftpTriggerTypeLabel = string.Empty;
            this.ftpTriggerConditionLabel = string.Empty;
            this.lstFtpFileFileTransferSettingCDC = null;
            this.ftpFileTransferSettingCDCListCount = 0;
            this.noDataMsg = string.Empty;
        }
    }
}
