/*
 * Keeps the settings of one recipe channel: a target device address, a device-slot count, enable,
 * data and display types, a recipe name, one text value per slot, a modified flag, a CSV file
 * name, and the channel and block indices. The default constructor builds ten slots that hold "0".
 * The copy constructor rebuilds the slot list from the source and keeps values only while the
 * channel is not disabled, and Clone goes through that copy constructor. ValidateDeviceAddress
 * hands the target address to Helper for checking, and GetChannelCrossReferenceInformation reports
 * that same address.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class RecipeChannelCDC : BaseCDC
    {

        public RecipeChannelCDC()
            : base()
        {
            // Ten slots by default. NoofDevices must not be negative, because it is cast to int
            // and used as a List capacity, and a negative capacity makes the List constructor
            // throw ArgumentOutOfRangeException.
            m_nNoofDevices              = 10;
            // A new channel starts disabled, so cloning it while it stays disabled yields only "0"
            // values, even if slots were edited in between.
            m_eEnableStatus             = eEnableStatus.E_DISABLE;
            m_eDataType                 = eDataType.E_DT_BIN16_PLUS;
            m_eDisplayType              = eDisplayType.E_DECIMAL_DISPLAY;
            m_sRecipeName               = string.Empty;
            m_sTargetTopDevice          = string.Empty;

            m_sRecipeDataArr = new List<string>((int)m_nNoofDevices);
            for (int i = 0; i < m_nNoofDevices; i++)
            {
                string m_strDevice = "0";
                m_sRecipeDataArr.Add(m_strDevice);
            }
            m_sRecipeDataArr.Capacity = (int)m_nNoofDevices;
            // m_strCSVFileName is not assigned here, so a default channel has a null CSV file
            // name.
            m_bModified = false;
            m_iChannelIndex = 0;
            m_iBlockIndex = 0;
        }

        public RecipeChannelCDC(RecipeChannelCDC recipeChannelCDC)
            : base(recipeChannelCDC)
        {
            if (recipeChannelCDC != this)
            {
                // NoofDevices is copied first because it sizes the new list and bounds the copy
                // loop below.
                m_nNoofDevices      = recipeChannelCDC.NoofDevices;
                m_eEnableStatus     = recipeChannelCDC.EnableStatus;
                m_eDataType         = recipeChannelCDC.DataType;
                m_eDisplayType      = recipeChannelCDC.DisplayType;
                m_sRecipeName       = recipeChannelCDC.RecipeName;
                m_sTargetTopDevice  = recipeChannelCDC.TargetTopDevice;
                m_bModified         = recipeChannelCDC.Modified;
                m_strCSVFileName    = recipeChannelCDC.CSVFileName;
                m_iChannelIndex     = recipeChannelCDC.ChannelIndex;
                m_iBlockIndex       = recipeChannelCDC.BlockIndex;

                m_sRecipeDataArr = new List<string>((int)m_nNoofDevices);
                m_sRecipeDataArr.Capacity = (int)m_nNoofDevices;
                // A null source list leaves this copy with an empty list rather than NoofDevices
                // zeros.
                if( recipeChannelCDC.RecipeDataArr != null )
                {
                    for( int i = 0; i < m_nNoofDevices; i++ )
                    {
                        // Source values are copied when the channel is in use and the source
                        // has an entry at i; otherwise the slot becomes "0". A source with 3
                        // entries and NoofDevices 10 gives 3 copied values and 7 zeros.
                        string m_strDevice= eEnableStatus.E_DISABLE != m_eEnableStatus && recipeChannelCDC.RecipeDataArr.Count > i ? recipeChannelCDC.RecipeDataArr[i] : "0";
                        m_sRecipeDataArr.Add( m_strDevice);
                    }
                }               
            }
        }

        #region Data Member

        private string                  m_sTargetTopDevice;
        private short                   m_nNoofDevices;
        private eEnableStatus           m_eEnableStatus;
        private eDataType               m_eDataType;
        private eDisplayType            m_eDisplayType;

        private string                  m_sRecipeName;
        /// <summary>
        /// One string per device slot. Setting NoofDevices later does not resize this list; only
        /// the constructors size it.
        /// </summary>
        private List<string>            m_sRecipeDataArr;
        private bool                    m_bModified;
        private string                  m_strCSVFileName;
        private int                     m_iChannelIndex;
        private int                     m_iBlockIndex;
        #endregion

        #region Public Properties

        public eEnableStatus EnableStatus
        {
            get { return m_eEnableStatus; }
            set { m_eEnableStatus = value; }
        }

        public eDataType DataType
        {
            get { return m_eDataType; }
            set { m_eDataType = value; }
        }

        public eDisplayType DisplayType
        {
            get { return m_eDisplayType; }
            set { m_eDisplayType = value; }
        }

        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string TargetTopDevice
        {
            get { return m_sTargetTopDevice; }
            set { m_sTargetTopDevice = value; }
        }

        public short NoofDevices
        {
            get { return m_nNoofDevices; }
            set { m_nNoofDevices = value; }
        }

        public string RecipeName
        {
            get { return m_sRecipeName; }
            set { m_sRecipeName = value; }
        }

        /// <summary>
        /// The getter hands out the live list, so callers that edit it change this channel
        /// directly, whereas Clone builds a separate list.
        /// </summary>
        public List<string> RecipeDataArr
        {
            get { return m_sRecipeDataArr; }
            set { m_sRecipeDataArr = value; }
        }

        public bool Modified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }

        public string CSVFileName
        {
            get { return m_strCSVFileName; }
            set { m_strCSVFileName = value; }
        }


        public int ChannelIndex
        {
            get { return m_iChannelIndex; }
            set { m_iChannelIndex = value; }
        }

        public int BlockIndex
        {
            get { return m_iBlockIndex; }
            set { m_iBlockIndex = value; }
        }
        #endregion

        public override object Clone()
        {
            return new RecipeChannelCDC(this);
        }

        /// <summary>
        /// Always returns a new one-element list, even when the target address is empty or null.
        /// </summary>
        public List<string> GetChannelCrossReferenceInformation()
        {
            List<string> target = new List<string> { m_sTargetTopDevice };
            return target;
        }

        /// <summary>
        /// The field is passed by ref so that the helper can rewrite or clear the stored target
        /// address in place.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            Helper.CheckAndRemoveDeviceAddress(ref m_sTargetTopDevice, "WORD_RW", validateInfo, false);

        }
    }
}
