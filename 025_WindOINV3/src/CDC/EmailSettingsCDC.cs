using System;
using System.Collections.Generic;
using WindOINV3.Common.Enums;

namespace WindOINV3.CDC
{
    /// <summary>
    /// E-mail and SNS settings of a project: one entry per row of each list, numbered from 1. A new
    /// project holds EMAIL_SETTINGS_COUNT default entries in each list.
    /// </summary>
    [Serializable]
    public class EmailSettingsCDC : BaseCDC
    {
        private List<EmailSettingsDataRangeCDC> emailSettingsList;
        private List<SNSSettingsDataRangeCDC> snsSettingsList;

        public List<EmailSettingsDataRangeCDC> EmailSettingsList { get { return emailSettingsList; } set { emailSettingsList = value; } }
        public List<SNSSettingsDataRangeCDC> SNSSettingsList { get { return snsSettingsList; } set { snsSettingsList = value; } }

        public EmailSettingsCDC()
        {
            emailSettingsList = new List<EmailSettingsDataRangeCDC>();
            snsSettingsList = new List<SNSSettingsDataRangeCDC>();
            for (int i = 0; i < EmailSettingsConstants.EMAIL_SETTINGS_COUNT; i++)
            {
                emailSettingsList.Add(new EmailSettingsDataRangeCDC(i + 1));
                snsSettingsList.Add(new SNSSettingsDataRangeCDC(i + 1));
            }
        }

        /// <summary>
        /// Each entry is copied, so the copy can be edited and dropped without touching the source.
        /// </summary>
        public EmailSettingsCDC(EmailSettingsCDC a_EmailSettingsCDC)
            : base(a_EmailSettingsCDC)
        {
            emailSettingsList = a_EmailSettingsCDC.emailSettingsList.ConvertAll(item => new EmailSettingsDataRangeCDC(item));
            snsSettingsList = a_EmailSettingsCDC.snsSettingsList.ConvertAll(item => new SNSSettingsDataRangeCDC(item));
        }

        public override object Clone()
        {
            return new EmailSettingsCDC(this);
        }
    }
}
