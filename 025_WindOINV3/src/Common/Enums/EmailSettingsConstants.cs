namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Limits and resource keys for the e-mail and messaging alert settings.
    /// </summary>
    public class EmailSettingsConstants
    {
         // Max count for email & Sms Settings
         public const int EMAIL_SETTINGS_COUNT = 255;

        // Resource file string
        //For New IM1 spec Sync : EMAIL_FUNCTION_LIST_ENABLE  CONTROLLED_DEVICE_ENABLE
        public const string EMAIL_FUNCTION_LIST_ENABLE = "WNV_EMAILSETTING_DGV_ENABLE_50";
        //For New IM1 spec Sync : EMAIL_FUNCTION_LIST_DISABLE  CONTROLLED_DEVICE_DISABLE
		public const string EMAIL_FUNCTION_LIST_DISABLE = "WNV_EMAILSETTING_DGV_DISABLE_50";
        public const string EMAIL_CHARACTER_ASCII = "WNV_EMAILSETTING_CHARACTER_ASCII_50";
        public const string EMAIL_CHARACTER_JAP = "WNV_EMAILSETTING_CHARACTER_JAP_50";
        public const string EMAIL_CHARACTER_CHIN = "WNV_EMAILSETTING_CHARACTER_CHIN_50";
        public const string EMAIL_CHARACTER_EURO = "WNV_EMAILSETTING_CHARACTER_EURO_50";
        public const string EMAIL_CHARACTER_UTF8 = "WNV_EMAILSETTING_CHARACTER_UTF8_50";
        public const string EMAILSETTING_NUMBER = "WNV_EMAILSETTING_NUMBER_50";

        //Added for copy, cut and paste operation
        public const string COPY_PASTE_KEY = "EmailSettings";
        public const string COPY_PASTE_KEY_SNS = "SNSSettings";

        //Text length for email & Sms Settings
        public const int EMAIL_ADDRESS_TOTALMAX = 100;
        public const int EMAIL_SUBJECT_MAXBYTE = 256;
        public const int EMAIL_BODY_MAXBYTE = 4096;

        // To compare sender name in Email Settings
        public const string EMAIL_SUBJECT_NAME = "txtBoxSubject";
        //Added for copy, cut and paste operation
        public const string COPY_BODY_KEY = "EmailBody";

        public const int SNS_MESSAGE_MAXLENGTH = 140;
        

        //digitalOut Email
        public const int MIN_BLOCK_NO = 1;
        /// <summary>
        /// Block numbers can range from 1 to 128.
        /// </summary>
        public const int MAX_BLOCK_NO = 128;
        public const int MAX_CHANNEL_NO = 20;
        public const int BYTE_LENGTH = 8;
        /// <summary>
        /// Regular expression that allows only digits, commas and hyphens, as in "1,3-5".
        /// </summary>
        public const string BLOCK_NUMBER_FORMAT = @"[0-9,-]+";
        public const int MAX_EXTERNAL_DEVICE_NUMBER = 255;

        //Email File Attach
        public const string INPUTALARMHOURS = "intInputAlarmHours";
        public const string INPUTDATAHOURS = "intInputDataHours";
        public const string INPUTOPERATIONHOURS = "intInputOperationHours";
        /// <summary>
        /// The hour limit is 23 and the minute limit is 59, which keeps attach times inside one
        /// day.
        /// </summary>
        public const int MAX_HOUR_EMAILATTACHFILE = 23;
        public const int MAX_MINUTE_EMAILATTACHFILE = 59;
        public const int MAX_ITEM_EMAILATTACHFILE = 1024;
    }
}
