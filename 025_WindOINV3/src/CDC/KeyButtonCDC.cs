/*
 * Holds the serializable settings of a key button part: key code and label, keypad group geometry,
 * an off value, a language byte, source and destination station, IP and port settings, file paths,
 * and scroll and popup screen numbers. Two constructors fill these fields with fixed defaults, and
 * a third copies every field declared here from another button; Clone uses that third one to
 * duplicate a part. CopyFromCommandCDC builds the same settings from a KeyCommandCDC, casting its
 * signed port numbers into this class's unsigned ones. Cross-reference listing and device address
 * validation run the base-class versions first, then add the trigger device held in
 * SReferenceOrTriggerDevice.
 */
namespace WindOINV3.CDC {
    #region Using Directives		
    using System;
    using System.Collections.Generic;
    using WindLDR.Globals.ResourceManagement;
    #endregion
    
    [Serializable]
	public class KeyButtonCDC : PartLabelCDC
    {
        #region Fields
        /// <summary>
        /// Starts at -1 in both defaulting constructors and is overwritten only by the copy
        /// constructor, CopyFromCommandCDC or the KeyCode setter.
        /// </summary>
        int m_nKeyCode;
		string m_sKeyLabel;
		/// <summary>
		/// No constructor sets this or m_bIsRepresentationChanged to a fixed value, so both start
		/// false unless copied from another button or command.
		/// </summary>
		bool m_bPartOfKeyPad;
		bool m_bIsRepresentationChanged;
		int m_iGroupX;
		int m_iGroupY;
		int m_iGroupWidth;
		int m_iGroupHeight;
        /// <summary>
        /// Both defaulting constructors start this at 1, not 0.
        /// </summary>
        int m_iOffData;
    
		/// <summary>
		/// The defaulting constructors take this from Helper.GetKeyButtonDefaultLanguage, while
		/// KeyCommandCDC starts its copy at 0.
		/// </summary>
		byte m_byKeyButtonLanguageType;
		Int16 m_iInterfaceNo;
        string m_sSourcePath;
        string m_sDestinationPath;
        bool m_bIsMovieAndVideoSettings;
        bool m_bTransferUserWebPage;
		
		byte m_bysrcStationNo_slaveNoVisible;
		byte m_bydestStationNo_slaveNoVisible;
		byte m_bysrcStationNo_deviceIDVisible;
		byte m_bydestStationNo_deviceIDVisible;

        /// <summary>
        /// Unsigned 16-bit, range 0 to 65535, unlike the Int16 port fields in KeyCommandCDC, so
        /// values coming from a command pass through a cast.
        /// </summary>
        UInt16 srcPortNo;
        string m_srcIPAddress;
        string m_sProtocol;
		UInt16 destPortNo;
        string m_destIPAddress;

        int m_scrollSizeNo;

		int m_popupScreenNo;

        /// <summary>
        /// Both checked flags start true in every defaulting constructor.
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
        /// Unsigned here, while KeyCommandCDC.SrcPortNo is Int16; CopyFromCommandCDC casts between
        /// the two.
        /// </summary>
        public UInt16 SrcPortNo
        {
            get
            {
                return srcPortNo;
            }

            set
            {
                srcPortNo = value;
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
		/// Unsigned like SrcPortNo, and filled from the signed KeyCommandCDC.DestPortNo by a cast
		/// in CopyFromCommandCDC.
		/// </summary>
		public UInt16 DestPortNo
        {
            get
            {
                return destPortNo;
            }

            set
            {
                destPortNo = value;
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
        /// Builds a button with fixed defaults and no entity ID; unlike the entity-ID overload it
        /// does not set ActionMode, so that keeps whatever the base constructor left.
        /// </summary>
        public KeyButtonCDC()
            : base()
        {
            // Writes the partName member directly, while the entity-ID constructor goes through
            // the PartName property; the text is looked up in the resource manager by key.
            partName = XMLResourceManager.Default.GetMLString("WNV_KEY_BUTTON_DEFAULT_PART_NAME_50");
            // EntityType and ViewMode are reset after base() runs, so these values replace
            // anything the base constructor chose.
            EntityType = eEntityType.E_KEYBUTTON;

            m_nKeyCode = -1;
            ViewMode = eViewMode.E_BUTTON;
            m_sKeyLabel = string.Empty;
            m_iOffData = 1;
            m_iGroupX = 0;
            m_iGroupY = 0;
            m_iGroupWidth = 0;
            m_iGroupHeight = 0;
            // The language byte comes from a helper rather than a literal, so a new button can
            // differ from a new KeyCommandCDC, which uses 0.
            m_byKeyButtonLanguageType = Helper.GetKeyButtonDefaultLanguage();
            m_iInterfaceNo = 0;
            m_bysrcStationNo_slaveNoVisible = 0;
            m_bysrcStationNo_deviceIDVisible = 0;
            m_sSourcePath = string.Empty;
            m_sDestinationPath = string.Empty;
            m_bIsMovieAndVideoSettings = false;
            m_bTransferUserWebPage = false;
            srcPortNo= 2101;
			m_srcIPAddress = "0.0.0.0";
			  m_sProtocol = "";
			m_bydestStationNo_slaveNoVisible = 0;
            m_bydestStationNo_deviceIDVisible = 0;
			destPortNo =2101;	
			m_destIPAddress = "0.0.0.0";
            // Starting both checked flags true matches KeyCommandCDC's defaults.
            srcStationNoOrIPaddrChecked = true;
            destStationNoOrIPaddrChecked = true;
            m_scrollSizeNo = 1;
            m_popupScreenNo = 1;
            downloadProjectParameter = 0;
        }
        
        /// <summary>
        /// Passes the entity ID to the base constructor, then applies the same defaults as the
        /// parameterless constructor, plus ActionMode.
        /// </summary>
        public KeyButtonCDC(int entityID)
            : base(entityID)
        {
            PartName = XMLResourceManager.Default.GetMLString("WNV_KEY_BUTTON_DEFAULT_PART_NAME_50");
            EntityType = eEntityType.E_KEYBUTTON;
            // Only this constructor sets ActionMode to E_SET.
            ActionMode = eActionMode.E_SET;
            m_nKeyCode = -1;
            ViewMode = eViewMode.E_BUTTON;
            m_sKeyLabel = string.Empty;
            m_iOffData = 1;
            m_iGroupX = 0;
            m_iGroupY = 0;
            m_iGroupWidth = 0;
            m_iGroupHeight = 0;
            m_byKeyButtonLanguageType = Helper.GetKeyButtonDefaultLanguage();
            m_iInterfaceNo = 0;
            m_bysrcStationNo_slaveNoVisible = 0;
            m_bysrcStationNo_deviceIDVisible = 0;
            m_sSourcePath = string.Empty;
            m_sDestinationPath = string.Empty;
            m_bIsMovieAndVideoSettings = false;
            m_bTransferUserWebPage = false;
            srcPortNo = 2101;
			m_srcIPAddress = "0.0.0.0";
			m_sProtocol = "";
			m_bydestStationNo_slaveNoVisible = 0;
            m_bydestStationNo_deviceIDVisible = 0;
			destPortNo = 2101;	
			m_destIPAddress = "0.0.0.0";
            srcStationNoOrIPaddrChecked = true;
            destStationNoOrIPaddrChecked = true;
            m_scrollSizeNo = 1;
            m_popupScreenNo = 1;
            downloadProjectParameter = 0;
        }
        
        /// <summary>
        /// Inherited state is handed to the base copy constructor; every field declared in this
        /// class is then copied from the source, which Clone relies on.
        /// </summary>
        public KeyButtonCDC(KeyButtonCDC a_KeyButtonCDC)
            : base(a_KeyButtonCDC)
        {
            m_nKeyCode = a_KeyButtonCDC.m_nKeyCode;
            m_sKeyLabel = a_KeyButtonCDC.m_sKeyLabel;
            m_bPartOfKeyPad = a_KeyButtonCDC.m_bPartOfKeyPad;
            m_iGroupX = a_KeyButtonCDC.m_iGroupX;
            m_iGroupY = a_KeyButtonCDC.m_iGroupY;
            m_iGroupWidth = a_KeyButtonCDC.m_iGroupWidth;
            m_iGroupHeight = a_KeyButtonCDC.m_iGroupHeight;
            m_iOffData = a_KeyButtonCDC.m_iOffData;
            m_bIsRepresentationChanged = a_KeyButtonCDC.m_bIsRepresentationChanged;
            m_byKeyButtonLanguageType = a_KeyButtonCDC.m_byKeyButtonLanguageType;
            m_iInterfaceNo = a_KeyButtonCDC.m_iInterfaceNo;
            m_bysrcStationNo_slaveNoVisible = a_KeyButtonCDC.m_bysrcStationNo_slaveNoVisible;
            m_bysrcStationNo_deviceIDVisible = a_KeyButtonCDC.m_bysrcStationNo_deviceIDVisible;
            // The path and address strings share the source's instances, which is harmless because
            // .NET strings are immutable.
            m_sSourcePath = a_KeyButtonCDC.m_sSourcePath;
            m_sDestinationPath = a_KeyButtonCDC.m_sDestinationPath;
            m_bIsMovieAndVideoSettings = a_KeyButtonCDC.m_bIsMovieAndVideoSettings;
            m_bTransferUserWebPage = a_KeyButtonCDC.m_bTransferUserWebPage;
			srcPortNo = a_KeyButtonCDC.srcPortNo;
			m_srcIPAddress = a_KeyButtonCDC.m_srcIPAddress;
			m_sProtocol = a_KeyButtonCDC.m_sProtocol;
			m_bydestStationNo_slaveNoVisible = a_KeyButtonCDC.m_bydestStationNo_slaveNoVisible;
            m_bydestStationNo_deviceIDVisible = a_KeyButtonCDC.m_bydestStationNo_deviceIDVisible;
			destPortNo = a_KeyButtonCDC.destPortNo;	
			m_destIPAddress = a_KeyButtonCDC.m_destIPAddress;
            srcStationNoOrIPaddrChecked = a_KeyButtonCDC.srcStationNoOrIPaddrChecked;
            destStationNoOrIPaddrChecked = a_KeyButtonCDC.destStationNoOrIPaddrChecked;
            m_scrollSizeNo = a_KeyButtonCDC.m_scrollSizeNo;
            m_popupScreenNo = a_KeyButtonCDC.m_popupScreenNo;
            // Read through the property rather than the field, which returns the same stored byte.
            downloadProjectParameter = a_KeyButtonCDC.DownloadProjectParameter;
        }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Overwrites this button's settings with those of a key command. Members not assigned
        /// here, such as SProtocol, keep their current values, and the command's RecordingType has
        /// no counterpart on a button.
        /// </summary>
        public void CopyFromCommandCDC(KeyCommandCDC keyCommandCDC)
        {            
            // EntityType is forced first, so the result is marked as a key button whatever the
            // source's own entity type is.
            EntityType = eEntityType.E_KEYBUTTON;            
            PartName = keyCommandCDC.PartName;
            KeyCode = keyCommandCDC.KeyCode;
            KeyLabel = keyCommandCDC.KeyLabel;
            IsPartOfKeyPad = keyCommandCDC.IsPartOfKeyPad;
            IsRepresentationChanged = keyCommandCDC.IsRepresentationChanged;
            GroupX = keyCommandCDC.GroupX;
            GroupY = keyCommandCDC.GroupY;
            GroupWidth = keyCommandCDC.GroupWidth;
            GroupHeight = keyCommandCDC.GroupHeight;
            OffData = keyCommandCDC.OffData;
            KeyButtonLanguageType = keyCommandCDC.KeyButtonLanguageType;
            IsMovieAndVideoSettings = keyCommandCDC.IsMovieAndVideoSettings;
            InterfaceNo = keyCommandCDC.InterfaceNo;
            srcStationNoSlaveNoVisible = keyCommandCDC.srcStationNoSlaveNoVisible;
            destStationNoSlaveNoVisible = keyCommandCDC.destStationNoSlaveNoVisible;
            srcStationNoDeviceIDVisible = keyCommandCDC.srcStationNoDeviceIDVisible;
            destStationNoDeviceIDVisible = keyCommandCDC.destStationNoDeviceIDVisible;            
            SourcePath = keyCommandCDC.SourcePath;
            DestinationPath = keyCommandCDC.DestinationPath;
            BTransferUserWebPage = keyCommandCDC.BTransferUserWebPage;
            // Int16 to UInt16 casts keep 0 to 32767 unchanged; in an unchecked context a negative
            // value wraps, for example -1 becomes 65535, while 2101 stays 2101.
            SrcPortNo = (UInt16)keyCommandCDC.SrcPortNo;
            DestPortNo = (UInt16)keyCommandCDC.DestPortNo;
			SrcIPAddress = keyCommandCDC.SrcIPAddress;
            DestIPAddress = keyCommandCDC.DestIPAddress;
            // TriggerConditionCDC and Comment are base-class members, copied here alongside the
            // key settings.
            TriggerConditionCDC = keyCommandCDC.TriggerConditionCDC;
            Comment = keyCommandCDC.Comment;
			SrcStationNoOrIPaddrChecked = keyCommandCDC.SrcStationNoOrIPaddrChecked;
            DestStationNoOrIPaddrChecked = keyCommandCDC.DestStationNoOrIPaddrChecked;
            PopupScreenNo = keyCommandCDC.PopupScreenNo;
			ScrollSizeNo = keyCommandCDC.ScrollSizeNo;
            // The action mode comes from the command's ActionModeForMultiFunction, not from its
            // ActionMode.
            ActionMode = keyCommandCDC.ActionModeForMultiFunction;
            DownloadProjectParameter = keyCommandCDC.DownloadProjectParameter;
        }

        /// <summary>
        /// The list built on the first line is replaced by the base result, so the returned list is
        /// the base's list object with the trigger device string added at the end.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {
            List<string> list = new List<string>();
            list = base.GetCrossReferenceInformation();
            list.Add(SReferenceOrTriggerDevice);
            return list;
        }

        /// <summary>
        /// Runs the base validation first, then checks the trigger device address.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);
            // A property cannot be passed by ref in C#, so the address goes through a local and is
            // written back afterwards; dropping the write-back would lose any change the helper
            // makes.
            string devInString = this.SReferenceOrTriggerDevice;
            // Checks the address against the "BIT_R_RW" category; the helper may rewrite the
            // string it receives.
            Helper.CheckAndRemoveDeviceAddress(ref devInString, "BIT_R_RW", validateInfo, false);
            this.SReferenceOrTriggerDevice = devInString;
        }

        /// <summary>
        /// Duplicates through the copy constructor, so the clone holds separate copies of every
        /// field declared here; callers receive it typed as object.
        /// </summary>
        public override object Clone()
        {
            return new KeyButtonCDC(this);
        }
        #endregion   
    }
}
