using System;

using WindLDR.CommonInterfaces;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// The UploadSettings class.
    /// </summary>
    public class UploadSettings : IUploadSettings
    {
        /// <summary>
        /// The m_i upload load type
        /// </summary>
        private int m_iUploadLoadType;
        /// <summary>
        /// The m_i transfer mode
        /// </summary>
        private int m_iTransferMode;
        /// <summary>
        /// The m_str upload file name
        /// </summary>
        private string m_strUploadFileName ;
        
        /// <summary>
        /// The uploadUserWebPages
        /// </summary>
        private bool uploadUserWebPages ;

        /// <summary>
        /// Initializes a new instance of the <see cref="UploadSettings" /> class.
        /// </summary>
        public UploadSettings()
        {
            // Defaults used until the user changes them: upload type 1, transfer mode 1, target
            // file "Upload.COD" and no user web pages.
            m_iUploadLoadType = 1;
            m_iTransferMode = 1;
            m_strUploadFileName = "Upload.COD";
            uploadUserWebPages = false;
        }

        /// <summary>
        /// Gets or sets the Upload Type.
        /// </summary>
        public int UploadType
        {
            get
            {
                // Returned as stored; the setter takes any int with no range check, so callers
                // must pass values the upload code understands.
                return m_iUploadLoadType;
            }
            set
            {
                m_iUploadLoadType = value;
            }
        }

        /// <summary>
        /// Gets or sets the Transfer Mode.
        /// </summary>
        public int TransferMode
        {
            get
            {
                return m_iTransferMode;
            }
            set
            {
                m_iTransferMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the Upload File Name.
        /// </summary>
        public string UploadFileName
        {
            get
            {
                // Null or empty names are stored as given; nothing here checks the file name.
                return m_strUploadFileName;
            }
            set
            {
                m_strUploadFileName = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [upload user web pages].
        /// </summary>
        /// <value><c>true</c> if [upload user web pages]; otherwise, <c>false</c>.</value>
        public bool UploadUserWebPages
        {
            get
            {
                return uploadUserWebPages;
            }
            set
            {
                uploadUserWebPages = value;
            }
        }
    }
}
