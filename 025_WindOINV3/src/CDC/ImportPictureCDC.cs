namespace WindOINV3.CDC
{
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// To maintain bitmap CDC Information
    /// </summary>
    public class ImportPictureCDC : BaseCDC
    {
        /// <summary>
        /// object of Dictionary of string key and PictureCDC value
        /// </summary>
        private Dictionary<string, PictureCDC> m_PicNameToPicture;

        /// <summary>
        /// Color to be converted from
        /// </summary>
        private Color m_clrConvertFrom;

        /// <summary>
        /// Color to be converted to
        /// </summary>
        private Color m_clrConvertTo;

        /// <summary>
        /// To maintain transparent color
        /// </summary>
        private bool m_bIsTransparentColor;

        /// <summary>
        /// For importing bitmaps
        /// </summary>
        private bool m_bImportFromPartListObject;

        /// <summary>
        /// Gets or sets the picture name to picture
        /// </summary>
        public Dictionary<string, PictureCDC> PicNameToPicture
        {
            get { return this.m_PicNameToPicture; }
            set { this.m_PicNameToPicture = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to convert color from
        /// </summary>
        public Color ClrConvertFrom
        {
            get { return this.m_clrConvertFrom; }
            set { this.m_clrConvertFrom = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to convert color To
        /// </summary>
        public Color ClrConvertTo
        {
            get { return this.m_clrConvertTo; }
            set { this.m_clrConvertTo = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether transparent color checked or not
        /// </summary>
        public bool IsTransparentColor
        {
            get { return this.m_bIsTransparentColor; }
            set { this.m_bIsTransparentColor = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether bitmap is imported or not
        /// </summary>
        public bool ImportFromPartListObject
        {
            get { return this.m_bImportFromPartListObject; }
            set { this.m_bImportFromPartListObject = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportPictureCDC"/> class.
        /// </summary>
        public ImportPictureCDC()
        {
            // new Color() equals Color.Empty, so both conversion colours start unset rather than
            // black.
            this.m_PicNameToPicture = new Dictionary<string, PictureCDC>();
            this.m_clrConvertFrom = new Color();
            this.m_clrConvertTo = new Color();
            this.m_bIsTransparentColor = false;
            this.m_bImportFromPartListObject = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportPictureCDC"/> class.
        /// </summary>
        /// <param name="_ImportPictureCDC">copy of  ImportPictureCDC</param>
        public ImportPictureCDC(ImportPictureCDC _ImportPictureCDC)
            : base(_ImportPictureCDC)
        {
            // The source itself must not be null, or reading its members throws.
            this.m_PicNameToPicture = new Dictionary<string, PictureCDC>();
            // The setter allows a null dictionary. A null dictionary in the source gives an empty
            // one in the copy.
            if (_ImportPictureCDC.PicNameToPicture != null)
            {
                // Each picture is cloned, so editing a picture in the copy leaves the original
                // unchanged. No value in the source dictionary may be null, or the Clone call
                // throws.
                foreach (string strFileName in _ImportPictureCDC.PicNameToPicture.Keys)
                {
                    // The new dictionary uses the default string comparer. Keys that differ only
                    // in case stay separate, even if the source dictionary used another comparer.
                    this.m_PicNameToPicture.Add(strFileName, (PictureCDC)_ImportPictureCDC.PicNameToPicture[strFileName].Clone());
                }
            }

            // Color is a struct, so the conversion colours are copied by value.
            this.m_clrConvertFrom = _ImportPictureCDC.ClrConvertFrom;
            this.m_clrConvertTo = _ImportPictureCDC.ClrConvertTo;
            this.m_bIsTransparentColor = _ImportPictureCDC.IsTransparentColor;
            this.m_bImportFromPartListObject = _ImportPictureCDC.ImportFromPartListObject;
        }

        /// <summary>
        /// This method for clone this object.
        /// </summary>
        /// <returns>Returns the object of ImportPictureCDC</returns>
        public override object Clone()
        {
            return new ImportPictureCDC(this);
        }
    }
}
