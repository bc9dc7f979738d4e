/*
 * Holds one project's settings objects: alarm log, project, channel data, operation log,
 * preventive maintenance, multimedia, sound, e-mail, address book, FTP, data copy, SNS accounts
 * and web pages. A shared object is reached through the static Instance property, which creates a
 * default ProjectCDC on first read if none was set. The setter lets callers swap in another
 * object, for example a copy made with the copy constructor. That constructor builds each
 * sub-object with its type's own copy constructor, or Clone for web pages, and skips any that are
 * null in the source.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class ProjectCDC
    {
        /// <summary>
        /// Backing field for Instance; it is null until Instance is first read or set.
        /// </summary>
        private static ProjectCDC projectCDC;

        /// <summary>
        /// These six fields have initializers, which run before the body of either constructor. So
        /// when the copy constructor finds one of them null in the source, the copy keeps a freshly
        /// built default object instead of null. The default constructor builds these six again in
        /// its body.
        /// </summary>
        private SoundSettingsCDC soundSettingsCDC = new SoundSettingsCDC();

        private EMailAddressBookCDC emailAddressBookCDC = new EMailAddressBookCDC();

        private FTPServerManagerCDC ftpServerManagerCDC = new FTPServerManagerCDC();

        private FTPFileTransferCDC ftpFileTransferCDC = new FTPFileTransferCDC();

        private DataCopyCDC dataCopyCDC = new DataCopyCDC();

        private SNSAccountListCDC snsAccountListCDC = new SNSAccountListCDC();

        /// <summary>
        /// These fields have no initializer, so in a copy they stay null whenever the matching
        /// source member is null.
        /// </summary>
        private AlarmLogSettingsCDC m_AlarmLogSettingsCDC;

        private ProjectSettingCDC m_ProjectSettingsCDC;

        private ChannelDataSettingCDC m_ChannelDataSettingCDC;

        private OperationLogDataCDC m_OperationLogDataCDC;

        private PreventiveMaintenanceCDC m_PreventiveMaintenanceCDC;

        private MultimediaSettingsCDC multimediaCDC;

        private EmailSettingsCDC emailSettingsCDC;

        private List<WebPageCDC> webPageCDCList;

        /// <summary>
        /// AlarmLog Setting Configuration values Accessing properties
        /// </summary>
        public AlarmLogSettingsCDC AlarmLogSettingsCDC
        {
            get { return m_AlarmLogSettingsCDC; }
            set { m_AlarmLogSettingsCDC = value; }
        }

        /// <summary>
        /// ChannelData Setting Configuration values Accessing properties
        /// </summary>
        public ChannelDataSettingCDC ChannelDataSettingCDC
        {
            get { return m_ChannelDataSettingCDC; }
            set { m_ChannelDataSettingCDC = value; }
        }

        /// <summary>
        /// Project Setting Configuration values Accessing properties
        /// </summary>
        public ProjectSettingCDC ProjectSettingCDC
        {
            get { return m_ProjectSettingsCDC; }
            set { m_ProjectSettingsCDC = value; }
        }

        /// <summary>
        /// OperationLog values Accessing properties.
        /// </summary>
        public OperationLogDataCDC OperationLogDataCDC
        {
            get { return m_OperationLogDataCDC; }
            set { m_OperationLogDataCDC = value; }
        }

        /// <summary>
        /// PreventiveMaintenance values Accessing properties
        /// </summary>
        public PreventiveMaintenanceCDC PreventiveMaintenanceCDC
        {
            get { return m_PreventiveMaintenanceCDC; }
            set { m_PreventiveMaintenanceCDC = value; }
        }

        public MultimediaSettingsCDC MultimediaCDC
        {
            get { return multimediaCDC; }
            set { multimediaCDC = value; }
        }

        public SoundSettingsCDC SoundSettingsCDC
        {
            get { return soundSettingsCDC; }
            set { soundSettingsCDC = value; }
        }

        public EmailSettingsCDC EmailSettingsCDC
        {
            get { return emailSettingsCDC; }
            set { emailSettingsCDC = value; }
        }

        public EMailAddressBookCDC EmailAddressBookCDC
        {
            get { return emailAddressBookCDC; }
            set { emailAddressBookCDC = value; }
        }

        public FTPServerManagerCDC FTPServerManagerCDC
        {
            get { return ftpServerManagerCDC; }
            set { ftpServerManagerCDC = value; }
        }

        public FTPFileTransferCDC FtpFileTransferCDC
        {
            get { return ftpFileTransferCDC; }
            set { ftpFileTransferCDC = value; }
        }

        public DataCopyCDC DataCopyCDC
        {
            get { return dataCopyCDC; }
            set { dataCopyCDC = value; }
        }

        public SNSAccountListCDC SnsAccountListCDC
        {
            get { return snsAccountListCDC; }
            set { snsAccountListCDC = value; }
        }

        /// <summary>
        /// Project settings unique instance accesing Property.
        /// </summary>
        public static ProjectCDC Instance
        {
            // The first read creates a default project. Later reads return that same object until
            // the setter replaces it.
            get
            {
                if (projectCDC == null)
                {
                    projectCDC = new ProjectCDC();
                }

                return projectCDC;
            }

            // Setting null makes the next read of Instance create a fresh default ProjectCDC.
            set
            {
                projectCDC = value;
            }
        }

        /// <summary>
        /// Accesing List of Web Page
        /// </summary>
        public List<WebPageCDC> WebPageCDCList
        {
            get
            {
                return this.webPageCDCList;
            }

            set
            {
                this.webPageCDCList = value;
            }
        }

        /// <summary>
        /// To initialize the project CDC.
        /// </summary>
        public ProjectCDC()
        {
            this.AlarmLogSettingsCDC = new AlarmLogSettingsCDC(128, 16);
            this.ProjectSettingCDC = new ProjectSettingCDC();
            this.ChannelDataSettingCDC = new ChannelDataSettingCDC(20);
            this.OperationLogDataCDC = new OperationLogDataCDC();
            this.PreventiveMaintenanceCDC = new PreventiveMaintenanceCDC();
            this.multimediaCDC = new MultimediaSettingsCDC(64);
            // Rebuilds objects already created by the field initializers above, so each instance
            // starts with these new defaults.
            this.soundSettingsCDC = new SoundSettingsCDC();
            this.emailSettingsCDC = new EmailSettingsCDC();
            this.emailAddressBookCDC = new EMailAddressBookCDC();
            this.ftpFileTransferCDC = new FTPFileTransferCDC();
            this.dataCopyCDC = new DataCopyCDC();
            this.ftpServerManagerCDC = new FTPServerManagerCDC();
            this.SnsAccountListCDC = new SNSAccountListCDC();
            this.webPageCDCList = new List<WebPageCDC>();
        }

        /// <summary>
        /// Copy Constructor method initializes the project CDC.
        /// </summary>
        public ProjectCDC(ProjectCDC projectCDC)
        {
            // The parameter has the same name as the static field, so inside this constructor
            // projectCDC means the source argument, not the shared instance.
            if (projectCDC.AlarmLogSettingsCDC != null)
            {
                this.AlarmLogSettingsCDC = new AlarmLogSettingsCDC(projectCDC.AlarmLogSettingsCDC);
            }

            if (projectCDC.ProjectSettingCDC != null)
            {
                this.ProjectSettingCDC = new ProjectSettingCDC(projectCDC.ProjectSettingCDC);
            }

            if (projectCDC.ChannelDataSettingCDC != null)
            {
                this.ChannelDataSettingCDC = new ChannelDataSettingCDC(projectCDC.ChannelDataSettingCDC);
            }

            if (projectCDC.OperationLogDataCDC != null)
            {
                this.OperationLogDataCDC = new OperationLogDataCDC(projectCDC.OperationLogDataCDC);
            }

            if (projectCDC.PreventiveMaintenanceCDC != null)
            {
                this.PreventiveMaintenanceCDC = new PreventiveMaintenanceCDC(projectCDC.PreventiveMaintenanceCDC);
            }

            // Some checks read fields directly and others read properties. Since the properties
            // are plain getters, both forms see the same object.
            if (projectCDC.multimediaCDC != null)
            {
                this.multimediaCDC = new MultimediaSettingsCDC(projectCDC.multimediaCDC);
            }

            if (projectCDC.SoundSettingsCDC != null)
            {
                this.soundSettingsCDC = new SoundSettingsCDC(projectCDC.SoundSettingsCDC);
            }

            if (projectCDC.EmailSettingsCDC != null)
            {
                this.emailSettingsCDC = new EmailSettingsCDC(projectCDC.EmailSettingsCDC);
            }

            if (projectCDC.EmailAddressBookCDC != null)
            {
                this.emailAddressBookCDC = new EMailAddressBookCDC(projectCDC.EmailAddressBookCDC);
            }

            if (projectCDC.ftpFileTransferCDC != null)
            {
                this.ftpFileTransferCDC = new FTPFileTransferCDC(projectCDC.ftpFileTransferCDC);
            }

            if (projectCDC.dataCopyCDC != null)
            {
                this.dataCopyCDC = new DataCopyCDC(projectCDC.dataCopyCDC);
            }

            if (projectCDC.FTPServerManagerCDC != null)
            {
                this.ftpServerManagerCDC = new FTPServerManagerCDC(projectCDC.FTPServerManagerCDC);
            }

            if (projectCDC.SnsAccountListCDC != null)
            {
                this.snsAccountListCDC = new SNSAccountListCDC(projectCDC.SnsAccountListCDC);
            }

            // With a null source list, webPageCDCList has no initializer and stays null in the
            // copy. Otherwise the copy gets its own new list.
            if (projectCDC.WebPageCDCList != null)
            {
                this.webPageCDCList = new List<WebPageCDC>();
                foreach (WebPageCDC webpageCDC in projectCDC.WebPageCDCList)
                {
                    // Each page is copied through Clone and cast back. If Clone returned an object
                    // of another type, this cast would throw InvalidCastException.
                    this.webPageCDCList.Add((WebPageCDC)webpageCDC.Clone());
                }
            }
        }
    }
}
