using System;
using System.Collections.Generic;

using WindOINV3.CDC;
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    /// <summary>
    /// PictureBrowserCDC holds the all data of Picture Browser dialog box.It is serializable object.
    /// </summary>
    [Serializable]
    public class PictureBrowserCDC : BaseCDC
    {
        /// <summary>
        /// Holds the picture browser dialog state. Copying makes new collections and new library
        /// entries, but the copied dictionary still holds the same PictureCDC instances as the
        /// source.
        /// </summary>
        private UInt16                              m_SelectedPictureID;
        private string                              m_SelectedPictureName;
        private string                              m_sLastSelectedBookName;
        private string                              m_sImportExportPath;
        private List<string>                        m_sImportExportImageNamesList;
        private List<string>                        m_sSelectedPicNamesList;
        private Dictionary<string, PictureCDC>      m_PicNameToPicture;
        private List<int>                           m_dwSelectedPicIDList;
        private List<PictureLibraryDataCDC>         m_PictureLibCDCList;

        private bool                                m_bImportDithering;
        private bool                                m_bImportTransparentConversion;
        private bool                                m_bIsCFCardOrInternalMemory;

        // For Screen Reuse
        private bool                                isReuseScreen;


        /// <summary>
        /// Gets or sets selected picture id.
        /// </summary>
        public UInt16 SelectedPictureID
        {
            get { return m_SelectedPictureID; }
            set { m_SelectedPictureID = value; }
        }

        /// <summary>
        /// Gets or sets selected picture name.
        /// </summary>
        public string SelectedPictureName
        {
            get { return m_SelectedPictureName; }
            set { m_SelectedPictureName = value; }
        }

        /// <summary>
        /// Gets or sets Last Selected Book Name.
        /// </summary>
        public string LastSelectedBookName
        {
            get { return m_sLastSelectedBookName; }
            set { m_sLastSelectedBookName = value; }
        }

        /// <summary>
        /// Gets or sets import path of picture.
        /// </summary>
        public string ImportExportPath
        {
            get { return m_sImportExportPath; }
            set { m_sImportExportPath = value; }
        }

        /// <summary>
        /// Gets or sets list of imported images.
        /// </summary>
        public List<string> ImportExportImageNamesList
        {
            get { return m_sImportExportImageNamesList; }
            set 
            {
                m_sImportExportImageNamesList = value;
            }
        }

        /// <summary>
        /// Gets or sets selected picture names list.
        /// </summary>
        public List<string> SelectedPicNamesList
        {
            get { return m_sSelectedPicNamesList; }
            set 
            {
                m_sSelectedPicNamesList = value;
            }
        }

        /// <summary>
        /// Gets or sets Dictonary of Picture Name to PictureCDC.
        /// </summary>
        public Dictionary<string, PictureCDC> PicNameToPicture
        {
            get { return m_PicNameToPicture; }
            set { m_PicNameToPicture = value; }
        }

        /// <summary>
        /// Gets or sets the selected picture ID List.
        /// </summary>
        public List<int> SelectedPicIDList
        {
            get { return m_dwSelectedPicIDList; }
            set { m_dwSelectedPicIDList = value; }
        }

        /// <summary>
        /// Gets or sets the list of Picture Library CDC.
        /// </summary>
        public List<PictureLibraryDataCDC> PictureLibCDCList
        {
            get { return m_PictureLibCDCList; }
            set { m_PictureLibCDCList = value; }
        }

        /// <summary>
        /// Gets or sets the value whether ImportDithering is Checked or not.
        /// </summary>
        public bool ImportDithering
        {
            get { return m_bImportDithering; }
            set { m_bImportDithering = value; }
        }

        /// <summary>
        /// Gets or sets the value whether Import Transparent Conversion is Checked or not.
        /// </summary>
        public bool ImportTransparentConversion
        {
            get { return m_bImportTransparentConversion; }
            set { m_bImportTransparentConversion = value; }
        }

        /// <summary>
        /// Gets or sets the value whether Internal Memory or Cf Card is Selected
        /// </summary>
        public bool IsCFCardOrInternalMemory
        {
            get { return m_bIsCFCardOrInternalMemory; }
            set { m_bIsCFCardOrInternalMemory = value; }
        }
        
        /// <summary>
        /// Gets or sets whether Rear Screen is Reused or not
        /// </summary>
        public bool IsReuseScreen
        {
            get { return isReuseScreen; }
            set { isReuseScreen = value; }
        }
        #region Constructor

        /// <summary>
        /// PictureBrowserCDC Constructor
        /// </summary>
        public PictureBrowserCDC()
        {
            m_sLastSelectedBookName = string.Empty;
            m_sImportExportPath = string.Empty;
            m_sImportExportImageNamesList = new List<string>();
            m_sSelectedPicNamesList = new List<string>();
            // Picture names are looked up ignoring case. Two names that differ only in case refer
            // to the same entry.
            m_PicNameToPicture = new Dictionary<string, PictureCDC>(StringComparer.OrdinalIgnoreCase);
            m_dwSelectedPicIDList = new List<int>();
            m_PictureLibCDCList = new List<PictureLibraryDataCDC>();
            m_bImportDithering = false;
            // Transparent conversion on import starts enabled. The other import option and the
            // memory choice start disabled.
            m_bImportTransparentConversion = true;
            m_bIsCFCardOrInternalMemory = false;
            isReuseScreen = false;

        }

        /// <summary>
        /// PictureBrowserCDC constructor used to clone the object of PictureBrowserCDC.
        /// </summary>
        /// <param name="_PictureBrowserCDC"></param>
        public PictureBrowserCDC(PictureBrowserCDC _PictureBrowserCDC) : base(_PictureBrowserCDC)
        {
            m_SelectedPictureName = _PictureBrowserCDC.m_SelectedPictureName;
            m_sLastSelectedBookName = _PictureBrowserCDC.LastSelectedBookName;
            m_sImportExportPath = _PictureBrowserCDC.ImportExportPath;

            // A null source collection leaves this field null in the copy. It does not become an
            // empty collection as it would in the parameterless constructor.
            if (_PictureBrowserCDC.ImportExportImageNamesList != null)
            {
                m_sImportExportImageNamesList = new List<string>(_PictureBrowserCDC.ImportExportImageNamesList);
            }

            if (_PictureBrowserCDC.SelectedPicNamesList != null)
            {
                m_sSelectedPicNamesList = new List<string>(_PictureBrowserCDC.SelectedPicNamesList);
            }

            if (_PictureBrowserCDC.PicNameToPicture != null)
            {
                // The comparer is given again because a copied dictionary does not inherit one.
                // Without it, lookups in the copy would become case sensitive. The PictureCDC
                // values are shared with the source, not cloned.
                m_PicNameToPicture = new Dictionary<string, PictureCDC>(_PictureBrowserCDC.PicNameToPicture, StringComparer.OrdinalIgnoreCase);
            }

            if (_PictureBrowserCDC.SelectedPicIDList != null)
            {
                m_dwSelectedPicIDList = new List<int>(_PictureBrowserCDC.SelectedPicIDList);
            }

            // Always created, even when the source list is null, so the copy never holds a null
            // library list.
            m_PictureLibCDCList = new List<PictureLibraryDataCDC>();

            
            if (_PictureBrowserCDC.PictureLibCDCList != null)
            {
                foreach (PictureLibraryDataCDC picLibCDC in _PictureBrowserCDC.PictureLibCDCList)
                {
                    // Each library entry is copied through its own copy constructor, so the copy
                    // does not share library entries with the source.
                    m_PictureLibCDCList.Add(new PictureLibraryDataCDC(picLibCDC));
                }
            }

            m_bImportDithering = _PictureBrowserCDC.ImportDithering;
            m_bImportTransparentConversion = _PictureBrowserCDC.ImportTransparentConversion;
            m_bIsCFCardOrInternalMemory = _PictureBrowserCDC.IsCFCardOrInternalMemory;
            m_SelectedPictureID = _PictureBrowserCDC.m_SelectedPictureID;

            // For Screen Reuse
            isReuseScreen = _PictureBrowserCDC.isReuseScreen;
            
        }

        #endregion

        /// <summary>
        /// Clone method used for Cloning of PictureBrowserCDC
        /// </summary>
        /// <returns>PictureBrowserCDC</returns>
        override public object Clone()
        {
            // Returns a copy made by the copy constructor, which deep copies the library list but
            // shares the PictureCDC values held in the name map.
            PictureBrowserCDC clone = new PictureBrowserCDC(this);
            return (object)clone;
        }
    }
}
