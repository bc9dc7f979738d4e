/*
 * Holds the same key settings as KeyButtonCDC on a PartDataCDC base, plus a recording type, with
 * both port numbers stored as signed 16-bit values. KeyButtonCDC.CopyFromCommandCDC reads these
 * properties to build a key button, so a setting added here reaches buttons only if that method
 * copies it too. The parameterless constructor applies fixed defaults, and the copy constructor,
 * which Clone calls, copies every field declared here. This class has no entity-ID constructor.
 */
namespace WindOINV3.CDC {
    #region Using Directives		
    using System;
    using WindLDR.Globals.ResourceManagement;
    using static WindOINV3.CDC.Helper;
    #endregion
    
    [Serializable]
	public class KeyCommandCDC : PartDataCDC
    {
        #region Fields
        /// <summary>
        /// Starts at -1 in the default constructor, matching KeyButtonCDC.
        /// </summary>
        int m_nKeyCode;
		string m_sKeyLabel;
		bool m_bPartOfKeyPad;
		bool m_bIsRepresentationChanged;
		int m_iGroupX;
		int m_iGroupY;
		int m_iGroupWidth;
		int m_iGroupHeight;
        int m_iOffData;
    
		/// <summary>
		/// Defaults to 0 here, while KeyButtonCDC asks Helper.GetKeyButtonDefaultLanguage for its
		/// default.
		/// </summary>
		byte m_byKeyButtonLanguageType;
		Int16 m_iInterfaceNo;
        string m_sSourcePath;
        string m_sDestinationPath;
        /// <summary>
        /// The constructor does not set this, so a new command starts at the enum's zero value; the
        /// copy constructor carries it over through RecordingType.
        /// </summary>
        eRecordingType m_eRecordingType;
        bool m_bIsMovieAndVideoSettings;
        bool m_bTransferUserWebPage;
		
		byte m_bysrcStationNo_slaveNoVisible;
		byte m_bydestStationNo_slaveNoVisible;
		byte m_bysrcStationNo_deviceIDVisible;
		byte m_bydestStationNo_deviceIDVisible;

        /// <summary>
        /// Signed 16-bit, range -32768 to 32767; a negative value turns into a large unsigned port
        /// when KeyButtonCDC casts it to UInt16.
        /// </summary>
        Int16 m_srcPortNo;
        string m_srcIPAddress;
        string m_sProtocol;
		/// <summary>
		/// Same signed range and default of 2101 as m_srcPortNo.
		/// </summary>
		Int16 m_destPortNo;
        string m_destIPAddress;

        int m_scrollSizeNo;

		int m_popupScreenNo;

        /// <summary>
        /// Both checked flags default to true, matching KeyButtonCDC.
        /// </summary>
        bool srcStationNoOrIPaddrChecked;
        bool destStationNoOrIPaddrChecked;

        Byte downloadProjectParameter;
        #endregion
        
        #region Properties
        public int KeyCode
        {
            get { return m_nKeyCode; }
            set { m_nKeyCode = value; }
        }
        
        public string KeyLabel
        {
            get { return m_sKeyLabel; }
            set { m_sKeyLabel = value; }
        }
        
        public bool IsPartOfKeyPad
        {
            get
            {
                return m_bPartOfKeyPad;
            }
            set
            {
                m_bPartOfKeyPad = value;
            }
        }
        
        public bool IsRepresentationChanged
        {
            get
            {
                return m_bIsRepresentationChanged;
            }
            set
            {
                m_bIsRepresentationChanged = value;
            }
        }
        
        public int GroupX
        {
            get
            {
                return m_iGroupX;
            }

            set
            {
                m_iGroupX = value;
            }
        }
        
        public int GroupY
        {
            get
            {
                return m_iGroupY;
            }

            set
            {
                m_iGroupY = value;
            }
        }
        
        public int GroupWidth
        {
            get
            {
                return m_iGroupWidth;
            }

            set
            {
                m_iGroupWidth = value;
            }
        }
        
        public int GroupHeight
        {
            get
            {
                return m_iGroupHeight;
            }

            set
            {
                m_iGroupHeight = value;
            }
        }
        
        public int OffData
        {
            get
            {
                return m_iOffData;
            }

            set
            {
                m_iOffData = value;
            }
        }
		        
        public byte KeyButtonLanguageType
        {
            get
            {
                return m_byKeyButtonLanguageType;
            }

            set
            {
                m_byKeyButtonLanguageType = value;
            }
        }
        
        public Int16 InterfaceNo
        {
            get
            {
                return m_iInterfaceNo;
            }

            set
            {
                m_iInterfaceNo = value;
            }
        }
        
        public byte srcStationNoSlaveNoVisible
        {
            get
            {
                return m_bysrcStationNo_slaveNoVisible;
            }

            set
            {
                m_bysrcStationNo_slaveNoVisible = value;
            }
        }
        
        public byte srcStationNoDeviceIDVisible
        {
            get
            {
                return m_bysrcStationNo_deviceIDVisible;
            }

            set
            {
                m_bysrcStationNo_deviceIDVisible = value;
            }
        }
        
        public string SourcePath
        {
            get
            {
                return m_sSourcePath;
            }

            set
            {
                m_sSourcePath = value;
            }
        }
        
        public string DestinationPath
        {
            get
            {
                return m_sDestinationPath;
            }

            set
            {
                m_sDestinationPath = value;
            }
        }
        
        /// <summary>
        /// Has no matching member in KeyButtonCDC, so CopyFromCommandCDC does not carry it to a
        /// button.
        /// </summary>
        public eRecordingType RecordingType 
        {
            get
            {
                return m_eRecordingType;
            }
            set
            {
                m_eRecordingType = value;
            }
        }
        
        public bool IsMovieAndVideoSettings
        {
            get
            {
                return m_bIsMovieAndVideoSettings;
            }

            set
            {
                m_bIsMovieAndVideoSettings = value;
            }
        }

        public bool BTransferUserWebPage
        {
            get
            {
                return m_bTransferUserWebPage;
            }

            set
            {
                m_bTransferUserWebPage = value;
            }
        }
        
        public byte destStationNoSlaveNoVisible
        {
            get
            {
                return m_bydestStationNo_slaveNoVisible;
            }

            set
            {
                m_bydestStationNo_slaveNoVisible = value;
            }
        }
        
        public byte destStationNoDeviceIDVisible
        {
            get
            {
                return m_bydestStationNo_deviceIDVisible;
            }

            set
            {
                m_bydestStationNo_deviceIDVisible = value;
            }
        }
        
        /// <summary>
        /// Signed here but unsigned on KeyButtonCDC; a value of -1 set here reaches a button as
        /// 65535 under an unchecked cast.
        /// </summary>
        public Int16 SrcPortNo
        {
            get
            {
                return m_srcPortNo;
            }

            set
            {
                m_srcPortNo = value;
            }
        }
        
        public string SrcIPAddress
        {
            get
            {
                return m_srcIPAddress;
            }

            set
            {
                m_srcIPAddress = value;
            }
        }

		public string SProtocol
        {
            get
            {
                return m_sProtocol;
            }

            set
            {
                m_sProtocol = value;
            }
        }

		public bool SrcStationNoOrIPaddrChecked
        {
            get
            {
                return srcStationNoOrIPaddrChecked;
            }

            set
            {
                srcStationNoOrIPaddrChecked = value;
            }
        }

		public bool DestStationNoOrIPaddrChecked
        {
            get
            {
                return destStationNoOrIPaddrChecked;
            }

            set
            {
                destStationNoOrIPaddrChecked = value;
            }
        }

		public string DestIPAddress
        {
            get
            {
                return m_destIPAddress;
            }

            set
            {
                m_destIPAddress = value;
            }
        }

        /// <summary>
        /// Converted the same way as SrcPortNo when copied to a button.
        /// </summary>
        public Int16 DestPortNo
        {
            get
            {
                return m_destPortNo;
            }

            set
            {
                m_destPortNo = value;
            }
        }
        
        public int ScrollSizeNo
        {
            get
            {
                return m_scrollSizeNo;
            }

            set
            {
                m_scrollSizeNo = value;
            }
        }
        
        public int PopupScreenNo
        {
            get
            {
                return m_popupScreenNo;
            }

            set
            {
                m_popupScreenNo = value;
            }
        }

        public Byte DownloadProjectParameter
        {
            get
            {
                return downloadProjectParameter;
            }

            set
            {
                downloadProjectParameter = value;
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Applies the same fixed defaults as KeyButtonCDC's parameterless constructor, with two
        /// differences: a literal part name and a language byte of 0.
        /// </summary>
        public KeyCommandCDC()
            : base()
        {
            // A fixed literal rather than a localized resource string, set through the partName
            // member.
            partName = "KeyCommand";           
            // EntityType is set after base() runs, so E_KEYCOMMAND replaces whatever the base
            // constructor set; ActionMode is not set here.
            EntityType = eEntityType.E_KEYCOMMAND;
            m_nKeyCode = -1;
            ViewMode = eViewMode.E_BUTTON;
            m_sKeyLabel = string.Empty;
            m_iOffData = 1;
            m_iGroupX = 0;
            m_iGroupY = 0;
            m_iGroupWidth = 0;
            m_iGroupHeight = 0;
            // 0 here, while a new KeyButtonCDC takes its default from a helper, so the two can
            // disagree until a copy is made.
            m_byKeyButtonLanguageType = 0;
            m_iInterfaceNo = 0;
            m_bysrcStationNo_slaveNoVisible = 0;
            m_bysrcStationNo_deviceIDVisible = 0;
            m_sSourcePath = string.Empty;
            m_sDestinationPath = string.Empty;
            m_bIsMovieAndVideoSettings = false;
            m_bTransferUserWebPage = false;
            m_srcPortNo= 2101;
			m_srcIPAddress = "0.0.0.0";
			m_sProtocol = "";
			m_bydestStationNo_slaveNoVisible = 0;
            m_bydestStationNo_deviceIDVisible = 0;
			m_destPortNo =2101;	
			m_destIPAddress = "0.0.0.0";
            // Both checked flags start true, and scroll size and popup screen numbers start at 1,
            // as on a key button.
            srcStationNoOrIPaddrChecked = true;
            destStationNoOrIPaddrChecked = true;
            m_scrollSizeNo = 1;
            m_popupScreenNo = 1;
            downloadProjectParameter = 0;
        }

        /// <summary>
        /// Passes the source to the base copy constructor, then copies every field declared in this
        /// class.
        /// </summary>
        public KeyCommandCDC(KeyCommandCDC a_KeyCommandCDC)
            : base(a_KeyCommandCDC)
        {
            m_nKeyCode = a_KeyCommandCDC.m_nKeyCode;
            m_sKeyLabel = a_KeyCommandCDC.m_sKeyLabel;
            m_bPartOfKeyPad = a_KeyCommandCDC.m_bPartOfKeyPad;
            m_iGroupX = a_KeyCommandCDC.m_iGroupX;
            m_iGroupY = a_KeyCommandCDC.m_iGroupY;
            m_iGroupWidth = a_KeyCommandCDC.m_iGroupWidth;
            m_iGroupHeight = a_KeyCommandCDC.m_iGroupHeight;
            m_iOffData = a_KeyCommandCDC.m_iOffData;
            m_bIsRepresentationChanged = a_KeyCommandCDC.m_bIsRepresentationChanged;
            m_byKeyButtonLanguageType = a_KeyCommandCDC.m_byKeyButtonLanguageType;
            m_iInterfaceNo = a_KeyCommandCDC.m_iInterfaceNo;
            m_bysrcStationNo_slaveNoVisible = a_KeyCommandCDC.m_bysrcStationNo_slaveNoVisible;
            m_bysrcStationNo_deviceIDVisible = a_KeyCommandCDC.m_bysrcStationNo_deviceIDVisible;
            m_sSourcePath = a_KeyCommandCDC.m_sSourcePath;
            m_sDestinationPath = a_KeyCommandCDC.m_sDestinationPath;
            // RecordingType is copied through its property, the only member here that goes through
            // a property rather than its field.
            RecordingType = a_KeyCommandCDC.RecordingType;
            m_bIsMovieAndVideoSettings = a_KeyCommandCDC.m_bIsMovieAndVideoSettings;
            m_bTransferUserWebPage = a_KeyCommandCDC.m_bTransferUserWebPage;
            // Both ports keep the source's signed values unchanged; no range check or cast happens
            // here.
            m_srcPortNo = a_KeyCommandCDC.m_srcPortNo;
			m_srcIPAddress = a_KeyCommandCDC.m_srcIPAddress;
			m_sProtocol = a_KeyCommandCDC.m_sProtocol;
			m_bydestStationNo_slaveNoVisible = a_KeyCommandCDC.m_bydestStationNo_slaveNoVisible;
            m_bydestStationNo_deviceIDVisible = a_KeyCommandCDC.m_bydestStationNo_deviceIDVisible;
			m_destPortNo = a_KeyCommandCDC.m_destPortNo;	
			m_destIPAddress = a_KeyCommandCDC.m_destIPAddress;
            srcStationNoOrIPaddrChecked = a_KeyCommandCDC.srcStationNoOrIPaddrChecked;
            destStationNoOrIPaddrChecked = a_KeyCommandCDC.destStationNoOrIPaddrChecked;
            m_scrollSizeNo = a_KeyCommandCDC.m_scrollSizeNo;
            m_popupScreenNo = a_KeyCommandCDC.m_popupScreenNo;
            // The last field copied; a field added to this class must also be copied here or
            // clones will fall back to its default value.
            downloadProjectParameter = a_KeyCommandCDC.downloadProjectParameter;
        }
        #endregion 
        
        #region Public Methods
        /// <summary>
        /// Duplicates through the copy constructor, returning the new instance typed as object.
        /// </summary>
        public override object Clone()
        {
            return new KeyCommandCDC(this);
        }

        #endregion
        
    }
}
