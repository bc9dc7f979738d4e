using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;

namespace WindOINV3.PictureManager
{
    public partial class PictureManager
    {
        public delegate void DrawNMFOnScreen(string filePath, Graphics g, int newWidth, int newHeight, Rectangle drawRectangle, Rectangle gridRect, bool isPartLib = false);

        public delegate Bitmap GetBitmapFromNMF(string filePathNMF, bool calculateTextArea = false);

        public delegate void SaveSelectedComponentsToNMF(string filePathNMF, bool isNVMetaFile = false);

        public delegate void SaveImportedNMFToPictureManger(string filePathNMF, string LibPath, string FolderNameEmpty);

        public delegate PictureCDC GetPartLibPictureCDC(int id);

        /// <summary>
        /// The editor's drawing of an NMF picture at a place on a screen.
        /// </summary>
        public event DrawNMFOnScreen DrawNMFPicture;

        /// <summary>
        /// The editor's bitmap of an NMF picture.
        /// </summary>
        public event GetBitmapFromNMF GetBitmapFromNMFfile;

        /// <summary>
        /// The editor's writing of the selected shapes into an NMF file.
        /// </summary>
        public event SaveSelectedComponentsToNMF SaveSelectedComponentsToNMFfile;

        /// <summary>
        /// The editor's taking of an imported NMF file into a picture library.
        /// </summary>
        public event SaveImportedNMFToPictureManger SetImportedNMFToPictureManger;

        /// <summary>
        /// The picture of a part library screen with the given id, from the part library (which
        /// sets it while its library is open).
        /// </summary>
        public GetPartLibPictureCDC ToGetPartLibPictureCDC;

        /// <summary>
        /// The part library's own picture pool (set by the part library while it is open).
        /// </summary>
        public Func<SortedDictionary<int, PictureCDC>> ToGetPartLibPicturePool;

        /// <summary>
        /// The pictures of a reused project's screens or of pasted objects, by their ids there,
        /// while they are taken into this project.
        /// </summary>
        public SortedDictionary<int, PictureCDC> ReuseScreenAndCopyPastePictureDataPool { get; set; } = new SortedDictionary<int, PictureCDC>();

        /// <summary>
        /// The picture browser data read from the project whose screens are reused.
        /// </summary>
        public PictureBrowserCDC ReuseScreenPictureBrowserCDC { get; set; } = new PictureBrowserCDC();

        /// <summary>
        /// Set when a picture setting with a timer period changed; the project's modified check
        /// reads it and a save clears it.
        /// </summary>
        public bool IsTimerPreiodModified { get; set; }

        /// <summary>
        /// Set by the editor when a paste or a part library drop starts merging pictures.
        /// </summary>
        public bool confirmStatus { get; set; }

        /// <summary>
        /// The NMF file that a "save as" of a reused or pasted picture names.
        /// </summary>
        public string CurrentNMFFilePath { get; set; }

        /// <summary>
        /// The transparent colour that the picture data file notes for a picture of the LIB
        /// folder (as a Windows colour value): the bitmap transparent colour for a transparent
        /// picture, else 0 (none), which the reader takes as not transparent.
        /// </summary>
        public uint GetPictureTransparentColor(string pictureFilePath, bool isTransparent)
        {
            return isTransparent ? (uint)ColorTranslator.ToWin32(PictureManagerConstants.BitmapTranspantColor) : 0U;
        }

        /// <summary>
        /// Takes the pictures of picture browser data read from a project file: each picture of
        /// each library goes, under its id, into the reuse/paste pool when the data is marked as
        /// reuse, else into the project's pool, library maps and reference map, and the data
        /// becomes the project's picture browser data.
        /// </summary>
        public void SetPictureData(ref PictureBrowserCDC browserCDC)
        {
            bool isReuse = browserCDC.IsReuseScreen;
            SortedDictionary<int, PictureCDC> pool = isReuse ? ReuseScreenAndCopyPastePictureDataPool : pictureDataPool;
            foreach (PictureLibraryDataCDC libraryCDC in browserCDC.PictureLibCDCList)
            {
                List<int> libraryPictureIDs = null;
                if (!isReuse)
                {
                    bookInfoMap[libraryCDC.LibraryName] = libraryCDC;
                    if (!bookNameToPictureIDMap.TryGetValue(libraryCDC.LibraryName, out libraryPictureIDs))
                    {
                        libraryPictureIDs = new List<int>();
                        bookNameToPictureIDMap.Add(libraryCDC.LibraryName, libraryPictureIDs);
                    }
                }
                foreach (PictureReferneceCDC referenceCDC in libraryCDC.PictureReferneceCDCList)
                {
                    PictureCDC pictureCDC = new PictureCDC(referenceCDC);
                    pictureCDC.LibraryName = libraryCDC.LibraryName;
                    pool[pictureCDC.PictureID] = pictureCDC;
                    browserCDC.PicNameToPicture[pictureCDC.PictureName] = pictureCDC;
                    if (!isReuse)
                    {
                        if (!libraryPictureIDs.Contains(pictureCDC.PictureID))
                        {
                            libraryPictureIDs.Add(pictureCDC.PictureID);
                        }
                        pictureReferenceMap[pictureCDC.PictureID] = referenceCDC;
                    }
                }
            }
            if (!isReuse)
            {
                pictureBrowserCDC = browserCDC;
                IsModifiedForPictureDisplay = true;
            }
        }

        /// <summary>
        /// Forgets the closed project's pictures: pools, libraries, references and browser data.
        /// </summary>
        public void Deinitialize()
        {
            pictureDataPool.Clear();
            bookInfoMap.Clear();
            bookNameToPictureIDMap.Clear();
            pictureReferenceMap.Clear();
            duplicateIDPair.Clear();
            pictureBrowserCDC = new PictureBrowserCDC();
            ReuseScreenAndCopyPastePictureDataPool = new SortedDictionary<int, PictureCDC>();
            ReuseScreenPictureBrowserCDC = new PictureBrowserCDC();
            IsModified = false;
            IsTimerPreiodModified = false;
            IsModifiedForPictureDisplay = true;
        }
    }
}
