namespace WindOINV3.CDC
{
    /// <summary>
    /// PictureDataCDC Handles the Picture Files
    /// </summary>
    public class PictureDataCDC : BaseCDC
    {
        /// <summary>
        /// Holds the last selected book name and the picture file path. Both start empty, not null.
        /// </summary>
        string      m_sLastSelectedBookName;
        string      m_sPictureFilePath;

        /// <summary>
        /// Gets or sets Last Selected Book Name.
        /// </summary>
        public string LastSelectedBookName
        {
            get { return m_sLastSelectedBookName; }
            set { m_sLastSelectedBookName = value; }
        }

        /// <summary>
        /// Gets or sets the Picture File Path.
        /// </summary>
        public string PictureFilePath
        {
            get { return m_sPictureFilePath; }
            set { m_sPictureFilePath = value; }
        }

        #region Constructor

        /// <summary>
        /// PictureDataCDC Constructor.
        /// </summary>
        public PictureDataCDC()
        {
            m_sLastSelectedBookName = string.Empty;
            m_sPictureFilePath = string.Empty;
        }

        /// <summary>
        /// PictureDataCDC Constructor used for cloning PictureDataCDC object.
        /// </summary>
        /// <param name="_PicDataCDC"></param>
        public PictureDataCDC(PictureDataCDC _PicDataCDC) : base(_PicDataCDC)
        {
            m_sLastSelectedBookName = _PicDataCDC.LastSelectedBookName;
            m_sPictureFilePath = _PicDataCDC.PictureFilePath;
        }

        #endregion

        /// <summary>
        /// Clone method used for cloning of PictureDataCDC.
        /// </summary>
        /// <returns>PictureDataCDC</returns>
        override public object Clone()
        {
            PictureDataCDC clone = new PictureDataCDC(this);
            return (object)clone;
        }
    }
}
