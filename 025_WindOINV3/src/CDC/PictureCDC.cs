using System;
using System.Windows.Forms;
using System.Drawing;

namespace WindOINV3.CDC
{
    /// <summary>
    /// PictureCDC holds the all data of Picture object used in Picture Browser. It is serializable object.
    /// </summary>
    [Serializable]
    public class PictureCDC : BaseCDC
    {
        /// <summary>
        /// Details of one picture file in the browser. Every field is a value type or a string, so
        /// the copy constructor produces a fully independent copy.
        /// </summary>
        private UInt16              m_dwPictureID;
        private int                 m_iWidth;
        private int                 m_iHeight;
        private string              m_sPictureName;
        private string              m_sPictureFilePath;
        private int                 m_dwStatus;
        private ePictureFileType    m_ePictureFileType;
        private string              m_sLibraryName;
        private long                m_lDataSize;
        private UInt16              m_dwPictureNo;
        private bool                m_bImportDithering;
        private bool                m_bIsTransparentColor;
        private bool                bIsColorExchangeChecked;
        private Color               m_clrConvertFrom;
        private Color               m_clrConvertTo;
        private string              m_sImageType;
        /// <summary>
        /// Set to true here and again in the constructor. A picture therefore counts as valid until
        /// something marks it otherwise.
        /// </summary>
        private bool                m_validImage = true;
        private bool                m_imageChecked;
        private bool                m_imageContainsFromColor;
        private bool                isInvalid;

        /// <summary>
        /// Gets or sets the PictureID.
        /// </summary>
        public UInt16 PictureID
        {
            get { return m_dwPictureID; }
            set { m_dwPictureID = value; }
        }

        /// <summary>
        /// Gets or sets the Width of Picture.
        /// </summary>
        public int Width
        {
            get { return m_iWidth; }
            set { m_iWidth = value; }
        }

        /// <summary>
        /// Gets or sets the Height of Picture.
        /// </summary>
        public int Height
        {
            get { return m_iHeight; }
            set { m_iHeight = value; }
        }

        /// <summary>
        /// Gets or sets the PictureName.
        /// </summary>
        public string PictureName
        {
            get { return m_sPictureName; }
            set { m_sPictureName = value; }
        }

        /// <summary>
        /// Gets or sets the PictureFilePath.
        /// </summary>
        public string PictureFilePath
        {
            get { return m_sPictureFilePath; }
            set { m_sPictureFilePath = value; }
        }

        /// <summary>
        /// Gets or sets the New/Edited File status.
        /// </summary>
        public int Status
        {
            get { return m_dwStatus; }
            set { m_dwStatus = value; }
        }

        /// <summary>
        /// Gets or sets the Picture File Type.
        /// </summary>
        public ePictureFileType PictureFileType
        {
            get { return m_ePictureFileType; }
            set { m_ePictureFileType = value; }
        }

        /// <summary>
        /// Gets or sets the Library Name.
        /// </summary>
        public string LibraryName
        {
            get { return m_sLibraryName; }
            set { m_sLibraryName = value; }
        }

        /// <summary>
        /// Gets or sets the Picture Data Size.
        /// </summary>
        public long DataSize
        {
            get { return m_lDataSize; }
            set { m_lDataSize = value; }
        }

        /// <summary>
        /// Gets or sets the Picture Number.
        /// </summary>
        public UInt16 PictureNo
        {
            get { return m_dwPictureNo; }
            set { m_dwPictureNo = value; }
        }

        /// <summary>
        /// Gets or sets the ImportDithering.
        /// </summary>
        public bool ImportDithering
        {
            get { return m_bImportDithering; }
            set { m_bImportDithering = value; }
        }

        /// <summary>
        /// Gets or sets the IsTransparentColor.
        /// </summary>
        public bool IsTransparentColor
        {
            get { return m_bIsTransparentColor; }
            set { m_bIsTransparentColor = value; }
        }

        /// <summary>
        /// Gets or sets the the IsColorExchangeChecked.
        /// </summary>
        public bool IsColorExchangeChecked
        {
            get {return bIsColorExchangeChecked; }
            set { bIsColorExchangeChecked = value; }
        }
        
        /// <summary>
        /// Gets or sets the ClrConvertFrom.
        /// </summary>
        public Color ClrConvertFrom
        {
            get { return m_clrConvertFrom; }
            set { m_clrConvertFrom = value; }
        }
        
        /// <summary>
        /// Gets or sets the ClrConvertTo.
        /// </summary>
        public Color ClrConvertTo
        {
            get { return m_clrConvertTo; }
            set { m_clrConvertTo = value; }
        }

        /// <summary>
        /// Gets or sets the ImageType.
        /// </summary>
        public string ImageType
        {
            get { return m_sImageType; }
            set { m_sImageType = value; }
        }

        /// <summary>
        /// Gets or sets the ValidImage.
        /// </summary>
        public bool ValidImage
        {
            get { return m_validImage; }
            set { m_validImage = value; }
        }

        /// <summary>
        /// GEts or sets the ImageChecked.
        /// </summary>
        public bool ImageChecked
        {
            get { return m_imageChecked; }
            set { m_imageChecked = value; }
        }

        /// <summary>
        /// Gets or sets the ImageContainsFromColor.
        /// </summary>
        public bool ImageContainsFromColor
        {
            get { return m_imageContainsFromColor; }
            set { m_imageContainsFromColor = value; }
        }

        /// <summary>
        /// Gets or sets the IsInvalid.
        /// </summary>
        public bool IsInvalid
        {
            get { return isInvalid; }
            set { isInvalid = value; }
        }

        #region Constructor

        /// <summary>
        /// PictureCDC Constructor.
        /// </summary>
        public PictureCDC()
        {
            // Defaults describe an empty picture with no size, no name, no path and an invalid
            // file type.
            m_dwPictureID = 0;
            m_iWidth = 0;
            m_iHeight = 0;
            m_sPictureName = String.Empty;
            m_sPictureFilePath = String.Empty;
            m_dwStatus = 0;
            m_ePictureFileType = ePictureFileType.E_INVALID_FILETYPE;
            m_sLibraryName = String.Empty;
            m_lDataSize = 0;
            m_dwPictureNo = 0;
            m_bIsTransparentColor = false;
            bIsColorExchangeChecked = false;
            // new Color() yields Color.Empty rather than black. Code comparing against an unset
            // conversion colour should test for Color.Empty.
            m_clrConvertFrom = new Color();
            m_clrConvertTo = new Color();
            m_sImageType = String.Empty;
            m_validImage = true;
            m_imageChecked = false;
            m_imageContainsFromColor = false;
            isInvalid = false;
        }

        /// <summary>
        /// PictureCDC Constructor used for cloning of PictureCDC.
        /// </summary>
        /// <param name="pictureCDC"></param>
        public PictureCDC(PictureCDC pictureCDC) : base(pictureCDC)
        {
            m_dwPictureID = pictureCDC.PictureID;
            m_iWidth = pictureCDC.Width;
            m_iHeight = pictureCDC.Height;
            m_sPictureName = pictureCDC.PictureName;
            m_sPictureFilePath = pictureCDC.PictureFilePath;
            m_dwStatus = pictureCDC.Status;
            m_ePictureFileType = pictureCDC.PictureFileType;
            m_sLibraryName = pictureCDC.LibraryName;
            m_lDataSize = pictureCDC.DataSize;
            m_dwPictureNo = pictureCDC.PictureNo;
            ImportDithering = pictureCDC.ImportDithering;
            m_bIsTransparentColor = pictureCDC.IsTransparentColor;
            bIsColorExchangeChecked = pictureCDC.IsColorExchangeChecked;
            m_clrConvertFrom = pictureCDC.ClrConvertFrom;
            m_clrConvertTo = pictureCDC.ClrConvertTo;
            m_sImageType = pictureCDC.ImageType;
            m_validImage = pictureCDC.ValidImage;
            m_imageChecked = pictureCDC.m_imageChecked;
            m_imageContainsFromColor = pictureCDC.m_imageContainsFromColor;
            isInvalid = pictureCDC.isInvalid;
        }

        #endregion

        /// <summary>
        /// Clone method used for Cloning of PictureCDC.
        /// </summary>
        /// <returns>PictureCDC</returns>
        public override object Clone()
        {
            // Returns a copy built by the copy constructor.
            PictureCDC clone = new PictureCDC(this);
            return (object)clone;
        }
    }
}
