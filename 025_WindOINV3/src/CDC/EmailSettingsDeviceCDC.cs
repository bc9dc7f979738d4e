/*
 * Describes one device value inserted into an email: the device name, display type, data type,
 * digit counts, a word count, a start position, a length, a floating flag and a version string. It
 * derives from BaseCDC and is marked Serializable. The copy constructor runs BaseCDC's copy
 * constructor before copying its own fields. Clone overrides the base Clone and returns this type
 * through that constructor.
 */
using System;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
	[Serializable]
	public class EmailSettingsDeviceCDC : BaseCDC
	{
        #region Class Variables

        private string insertDevice;
        private EmailDisplayType insertDisplayType;
        private eDataType insertDataType;
        private Int32 insertDigits;
        private Int32 insertFloatingDigits;
        private Int32 insertWords;
        private Int32 startPos;
        private Int32 deviceLength;
        private Boolean floatingChecked;
        private string wnv4Version;
        #endregion

        #region Properties

        [WNVDeviceAttribute("Support Device", "WORD_R_RW")]
        public string InsertDevice
        {
            get
            {
                return insertDevice;
            }
            set
            {
                insertDevice = value;
            }
        }
        
        public EmailDisplayType InsertDisplayType 
        {
            get
            {
                return insertDisplayType;
            }
            set
            {
                insertDisplayType = value;
            }
        }
        
        public eDataType InsertDataType 
        {
            get
            {
                return insertDataType;
            }
            set
            {
                insertDataType = value;
            }
        }
        
        public Int32 InsertDigits 
        {
            get
            {
                return insertDigits;
            }
            set
            {
                insertDigits = value;
            }
        }      
        
        public Int32 InsertFloatingDigits 
        {
            get
            {
                return insertFloatingDigits;
            }
            set
            {
                insertFloatingDigits = value;
            }
        }
        
        public Int32 InsertWords 
        {
            get
            {
                return insertWords;
            }
            set
            {
                insertWords = value;
            }
        }                            
        
        public Int32 StartPos 
        {
            get
            {
                return startPos;
            }
            set
            {
                startPos = value;
            }
        }
        
        public Int32 DeviceLength 
        {
            get
            {
                return deviceLength;
            }
            set
            {
                deviceLength = value;
            }
        }
        
        public Boolean FloatingChecked 
        {
            get
            {
                return floatingChecked;
            }
            set
            {
                floatingChecked = value;
            }
        }

        public string Wnv4Version
        {
            get { return wnv4Version; }
            set { wnv4Version = value; }
        }

        #endregion                        

        #region Constructors
        /// <summary>
        /// Default constructor to initialize all the data members to their default values
        /// </summary>
        public EmailSettingsDeviceCDC():base()
        {
            // Defaults: empty device name, decimal display, E_DT_BIN16_PLUS, 5 digits with no
            // fractional digits, 64 words, start position and length 0, floating unchecked, empty
            // version.
            insertDevice= string.Empty;
            insertDisplayType= EmailDisplayType.Decimal;
            insertDataType = eDataType.E_DT_BIN16_PLUS;
            insertDigits = 5;
            insertFloatingDigits = 0;
            insertWords = 64;
            startPos = 0;
            deviceLength = 0;
            floatingChecked = false;
            wnv4Version = string.Empty;
        }
        /// <summary>
        /// Copy constructor : Initializes object according to the passed object
        /// </summary>
        /// <param name="deviceCDC">EmailSettingsDeviceCDC object</param>
        public EmailSettingsDeviceCDC(EmailSettingsDeviceCDC deviceCDC):base(deviceCDC)
        {
            // Every field is read from deviceCDC, so it must not be null. Reading through
            // properties or through fields gives the same values, because the getters only return
            // the fields.
            this.insertDevice= deviceCDC.InsertDevice;
            this.insertDisplayType= deviceCDC.InsertDisplayType;
            this.insertDataType = deviceCDC.InsertDataType;
            this.insertDigits = deviceCDC.InsertDigits;
            this.insertFloatingDigits = deviceCDC.InsertFloatingDigits;
            this.insertWords = deviceCDC.InsertWords;
            this.startPos = deviceCDC.startPos;
            this.deviceLength = deviceCDC.deviceLength;
            this.floatingChecked = deviceCDC.floatingChecked;
            this.wnv4Version = deviceCDC.Wnv4Version;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Overriding Clone means a caller holding a BaseCDC reference still gets a full
        /// EmailSettingsDeviceCDC copy, including the fields above.
        /// </summary>
        public override object Clone()
        {
            return new EmailSettingsDeviceCDC(this);
        }

        #endregion
    }
}
