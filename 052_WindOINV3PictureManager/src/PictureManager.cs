using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;

namespace WindOINV3.PictureManager
{
    /// <summary>
    /// The pictures of the project: each picture stands in PictureDataPool under its id (0 is no
    /// picture) and in the picture browser's name map under its name. A part's representation
    /// image is imported here, and the part keeps the id it is given.
    /// </summary>
    public partial class PictureManager
    {
        public delegate void JudgeNMFContaininTextOrFillByPath(string nmfPath, out bool isChangeText, out bool isChangeFill);

        /// <summary>
        /// The editor's check whether an NMF picture holds text or path fills that the panel type
        /// changes.
        /// </summary>
        public event JudgeNMFContaininTextOrFillByPath JudgeNMFContaininTextOrFillByPathEvent;

        private static PictureManager _default;

        private SortedDictionary<int, PictureCDC> pictureDataPool = new SortedDictionary<int, PictureCDC>();

        private PictureBrowserCDC pictureBrowserCDC = new PictureBrowserCDC();

        private Dictionary<UInt16, PictureReferneceCDC> pictureReferenceMap = new Dictionary<UInt16, PictureReferneceCDC>();

        private SortedDictionary<string, PictureLibraryInfoCDC> bookInfoMap = new SortedDictionary<string, PictureLibraryInfoCDC>();

        private SortedDictionary<string, List<int>> bookNameToPictureIDMap = new SortedDictionary<string, List<int>>();

        private Dictionary<short, short> duplicateIDPair = new Dictionary<short, short>();

        public static PictureManager Default
        {
            get
            {
                if (_default == null)
                {
                    _default = new PictureManager();
                }
                return _default;
            }
        }

        public SortedDictionary<int, PictureCDC> PictureDataPool
        {
            get { return pictureDataPool; }
            set { pictureDataPool = value; }
        }

        /// <summary>
        /// The libraries (books) of pictures by name.
        /// </summary>
        public SortedDictionary<string, PictureLibraryInfoCDC> BookInfoMap
        {
            get { return bookInfoMap; }
            set { bookInfoMap = value; }
        }

        /// <summary>
        /// The ids of the pictures of each library, by library name.
        /// </summary>
        public SortedDictionary<string, List<int>> BookNameToPictureIDMap
        {
            get { return bookNameToPictureIDMap; }
            set { bookNameToPictureIDMap = value; }
        }

        /// <summary>
        /// Number and type of the screen being edited; a registered picture notes them as the
        /// place that uses it.
        /// </summary>
        public int ActiveScreenNumber { get; set; }

        public string ActiveScreenType { get; set; }

        public bool AddNMFImageToPictureMgr { get; set; }

        /// <summary>
        /// The picture manager dialog while it is open.
        /// </summary>
        public PictureManagerDialog PictureManagerDlg { get; set; }

        /// <summary>
        /// The import options, kept in the user settings so the import dialog starts with them.
        /// </summary>
        public bool ImportDithering
        {
            get { return Properties.PictureManager.Default.ImportDithering; }
            set { Properties.PictureManager.Default.ImportDithering = value; }
        }

        public bool ImportTransparentConversion
        {
            get { return Properties.PictureManager.Default.ImportTransparentConversion; }
            set { Properties.PictureManager.Default.ImportTransparentConversion = value; }
        }

        /// <summary>
        /// Set when the pool changes; the picture displays re-read their picture names once and
        /// clear it.
        /// </summary>
        public bool IsModifiedForPictureDisplay { get; set; }

        /// <summary>
        /// Bytes of the picture images drawn since the screen last reset it (32 bits a pixel).
        /// </summary>
        public long UsedMemory { get; set; }

        /// <summary>
        /// The project's temporary folder; the pictures stand in its LIB folder.
        /// </summary>
        public string TemporaryFolderPath
        {
            get { return Serialization.SerializationManager.Default.TemporaryFolderPath; }
        }

        public PictureBrowserCDC PictureBrowserCDC
        {
            get { return pictureBrowserCDC; }
            set { pictureBrowserCDC = value; }
        }

        public bool IsModified { get; set; }

        /// <summary>
        /// Imports a representation image file as a new picture of the given size and gives its
        /// id; a path that names no file gives 0. A name already taken gets the next free
        /// "_n" suffix.
        /// </summary>
        public UInt16 ImportPictureRepresentationImages(string picturePath, Size imageSize)
        {
            if (string.IsNullOrEmpty(picturePath) || !File.Exists(picturePath))
            {
                return 0;
            }
            UInt16 pictureID = 1;
            while (pictureDataPool.ContainsKey(pictureID))
            {
                pictureID++;
            }
            string baseName = Path.GetFileNameWithoutExtension(picturePath);
            string pictureName = baseName;
            for (int suffix = 1; pictureBrowserCDC.PicNameToPicture.ContainsKey(pictureName); suffix++)
            {
                pictureName = baseName + "_" + suffix;
            }
            PictureCDC pictureCDC = new PictureCDC();
            pictureCDC.PictureID = pictureID;
            pictureCDC.PictureNo = pictureID;
            pictureCDC.PictureName = pictureName;
            pictureCDC.PictureFilePath = picturePath;
            pictureCDC.Width = imageSize.Width;
            pictureCDC.Height = imageSize.Height;
            pictureCDC.PictureFileType = Helper.GetFileType(Path.GetExtension(picturePath));
            pictureCDC.DataSize = new FileInfo(picturePath).Length;
            pictureDataPool.Add(pictureID, pictureCDC);
            pictureBrowserCDC.PicNameToPicture[pictureName] = pictureCDC;
            IsModified = true;
            IsModifiedForPictureDisplay = true;
            return pictureID;
        }

        /// <summary>
        /// The name of the picture with the given id, or an empty string.
        /// </summary>
        public string GetPictureNameFromPictureID(int pictureID)
        {
            PictureCDC pictureCDC;
            return pictureDataPool.TryGetValue(pictureID, out pictureCDC) ? pictureCDC.PictureName : string.Empty;
        }

        /// <summary>
        /// The library of the picture with the given id, or an empty string.
        /// </summary>
        public string GetPictureLibPathFromPictureId(int pictureID)
        {
            PictureCDC pictureCDC;
            return pictureDataPool.TryGetValue(pictureID, out pictureCDC) ? pictureCDC.LibraryName : string.Empty;
        }

        /// <summary>
        /// Notes that a picture read from a project stands in the pool under another id (the
        /// same picture already there), so the parts that name the read id are pointed at it.
        /// </summary>
        public void SetDuplicateIDPair(short readPictureID, short poolPictureID)
        {
            duplicateIDPair[readPictureID] = poolPictureID;
        }

        /// <summary>
        /// Points a picture id read from a project at the pool's id of the same picture; false
        /// when the id needs no change.
        /// </summary>
        public bool ChangePictureID(ref short pictureID)
        {
            short poolPictureID;
            if (!duplicateIDPair.TryGetValue(pictureID, out poolPictureID))
            {
                return false;
            }
            pictureID = poolPictureID;
            return true;
        }

        /// <summary>
        /// Checks a picture's file name for the folder it goes to: 1 when it may be used, 2 when
        /// the path reaches 260 characters, 3 when the name holds \ / # : * ? " &lt; &gt; |, 4 when
        /// a Linux panel's name holds two periods in a row.
        /// </summary>
        public int ValidatePictureName(string folderPath, string fileName)
        {
            if ((folderPath + Path.DirectorySeparatorChar + fileName).Length >= 260)
            {
                return 2;
            }
            if (fileName.IndexOfAny(InvalidNameCharacters) >= 0 || fileName.IndexOf('#') >= 0)
            {
                return 3;
            }
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() && Helper.IsTwoConsecutivePeriods(fileName))
            {
                return 4;
            }
            return 1;
        }

        /// <summary>
        /// True while another handle keeps the file from being opened alone (for writing when
        /// forWriting is set, else for reading).
        /// </summary>
        public bool IsFileInUse(string filePath, bool forWriting)
        {
            try
            {
                using (new FileStream(filePath, FileMode.Open, forWriting ? FileAccess.ReadWrite : FileAccess.Read, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return File.Exists(filePath);
            }
        }

        /// <summary>
        /// Asks the editor whether the NMF picture holds text or path fills to change; both false
        /// when no editor listens.
        /// </summary>
        public void JudgeNMFContaininTextOrFillByPathMethod(string nmfPath, out bool isChangeText, out bool isChangeFill)
        {
            isChangeText = false;
            isChangeFill = false;
            if (JudgeNMFContaininTextOrFillByPathEvent != null)
            {
                JudgeNMFContaininTextOrFillByPathEvent(nmfPath, out isChangeText, out isChangeFill);
            }
        }

        /// <summary>
        /// A library (book) name is a folder name: not blank and without \ / : * ? " &lt; &gt; |.
        /// </summary>
        public bool ValidateLibraryName(string libraryName)
        {
            return !string.IsNullOrWhiteSpace(libraryName) && libraryName.IndexOfAny(InvalidNameCharacters) < 0;
        }

        /// <summary>
        /// A picture name may not start with a space or a period.
        /// </summary>
        public bool ValidateFileName(string pictureName)
        {
            return !string.IsNullOrEmpty(pictureName) && pictureName[0] != ' ' && pictureName[0] != '.';
        }

        /// <summary>
        /// True when a part or bitmap on a screen uses a picture of the library.
        /// </summary>
        public bool ContainUsedPicture(string libraryName)
        {
            foreach (PictureReferneceCDC pictureReferneceCDC in pictureReferenceMap.Values)
            {
                if (pictureReferneceCDC.LibraryName == libraryName && pictureReferneceCDC.EntityReferenceCDCList.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        private static readonly char[] InvalidNameCharacters = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        public bool IsPictureExists(UInt16 pictureID)
        {
            return pictureDataPool.ContainsKey(pictureID);
        }

        public bool TryGetPicture(UInt16 pictureID, out PictureCDC pictureCDC)
        {
            return pictureDataPool.TryGetValue(pictureID, out pictureCDC);
        }

        /// <summary>
        /// The width and height of the picture with the given id; false when there is none.
        /// </summary>
        public bool TryGetPictureSize(UInt16 pictureID, out Size pictureSize)
        {
            PictureCDC pictureCDC;
            pictureSize = Size.Empty;
            if (!pictureDataPool.TryGetValue(pictureID, out pictureCDC))
            {
                return false;
            }
            pictureSize = new Size(pictureCDC.Width, pictureCDC.Height);
            return true;
        }

        /// <summary>
        /// The places that use the picture with the given id; false when nothing registered it.
        /// </summary>
        public bool TryGetPictureReferenceCDC(UInt16 pictureID, out PictureReferneceCDC pictureReferneceCDC)
        {
            return pictureReferenceMap.TryGetValue(pictureID, out pictureReferneceCDC);
        }

        /// <summary>
        /// Notes that the entity uses the picture, on the active screen. Id 0 (no picture) and an
        /// id that is not in the pool are not noted. The same entity may be noted more than once.
        /// </summary>
        public void RegisterPicture(ScreenEntityCDC entityCDC, UInt16 pictureID)
        {
            PictureCDC pictureCDC;
            if (entityCDC == null || !pictureDataPool.TryGetValue(pictureID, out pictureCDC))
            {
                return;
            }
            PictureReferneceCDC pictureReferneceCDC;
            if (!pictureReferenceMap.TryGetValue(pictureID, out pictureReferneceCDC))
            {
                pictureReferneceCDC = new PictureReferneceCDC();
                pictureReferneceCDC.PictureID = pictureCDC.PictureID;
                pictureReferneceCDC.PictureName = pictureCDC.PictureName;
                pictureReferneceCDC.LibraryName = pictureCDC.LibraryName;
                pictureReferneceCDC.PictureFilePath = pictureCDC.PictureFilePath;
                pictureReferenceMap.Add(pictureID, pictureReferneceCDC);
            }
            EntityReferenceCDC entityReferenceCDC = new EntityReferenceCDC();
            entityReferenceCDC.EPartEntityType = entityCDC.EntityType;
            entityReferenceCDC.EScreenType = ActiveScreenType ?? string.Empty;
            entityReferenceCDC.ScreenNO = ActiveScreenNumber;
            PartDataCDC partDataCDC = entityCDC as PartDataCDC;
            if (partDataCDC != null)
            {
                entityReferenceCDC.PartNO = partDataCDC.PartNo;
                entityReferenceCDC.PartName = partDataCDC.PartName;
            }
            pictureReferneceCDC.EntityReferenceCDCList.Add(entityReferenceCDC);
        }

        /// <summary>
        /// Removes one note that the entity uses the picture on the given screen type (the active
        /// one when empty) and the active screen number. With setModified the project is marked
        /// changed.
        /// </summary>
        public void UnRegisterPicture(ScreenEntityCDC entityCDC, UInt16 pictureID, bool setModified = true, string screenType = null)
        {
            PictureReferneceCDC pictureReferneceCDC;
            if (entityCDC == null || !pictureReferenceMap.TryGetValue(pictureID, out pictureReferneceCDC))
            {
                return;
            }
            string type = string.IsNullOrEmpty(screenType) ? (ActiveScreenType ?? string.Empty) : screenType;
            PartDataCDC partDataCDC = entityCDC as PartDataCDC;
            int partNo = partDataCDC != null ? partDataCDC.PartNo : 0;
            int index = pictureReferneceCDC.EntityReferenceCDCList.FindIndex(reference =>
                reference.EPartEntityType == entityCDC.EntityType && reference.PartNO == partNo
                && reference.ScreenNO == ActiveScreenNumber && reference.EScreenType == type);
            if (index < 0)
            {
                return;
            }
            pictureReferneceCDC.EntityReferenceCDCList.RemoveAt(index);
            if (setModified)
            {
                IsModified = true;
            }
        }

        /// <summary>
        /// Enters a picture that a part names (by id, name and library) but the pool lacks, from
        /// its file in the LIB folder of the temporary folder, and notes the part (or the bitmap
        /// entity) as its user. Without such a file the picture has no path and size.
        /// </summary>
        public void CreatePictureCDCUsingPictureNameAndPictureID(UInt16 pictureID, string pictureName, string libraryName, PartLabelCDC partLabelCDC, PDBitmapCDC pDBitmapCDC = null)
        {
            if (pictureID == 0 || string.IsNullOrEmpty(pictureName) || pictureDataPool.ContainsKey(pictureID))
            {
                return;
            }
            PictureCDC pictureCDC = new PictureCDC();
            pictureCDC.PictureID = pictureID;
            pictureCDC.PictureNo = pictureID;
            pictureCDC.PictureName = pictureName;
            pictureCDC.LibraryName = libraryName ?? string.Empty;
            string libFolder = TemporaryFolderPath + Path.DirectorySeparatorChar + "LIB";
            string[] files = Directory.Exists(libFolder) ? Directory.GetFiles(libFolder, pictureName + ".*") : new string[0];
            if (files.Length > 0)
            {
                pictureCDC.PictureFilePath = files[0];
                pictureCDC.PictureFileType = Helper.GetFileType(Path.GetExtension(files[0]));
                pictureCDC.DataSize = new FileInfo(files[0]).Length;
                using (Image image = Image.FromFile(files[0]))
                {
                    pictureCDC.Width = image.Width;
                    pictureCDC.Height = image.Height;
                }
            }
            pictureDataPool.Add(pictureID, pictureCDC);
            pictureBrowserCDC.PicNameToPicture[pictureName] = pictureCDC;
            List<int> libraryPictureIDs;
            if (!bookNameToPictureIDMap.TryGetValue(pictureCDC.LibraryName, out libraryPictureIDs))
            {
                libraryPictureIDs = new List<int>();
                bookNameToPictureIDMap.Add(pictureCDC.LibraryName, libraryPictureIDs);
            }
            libraryPictureIDs.Add(pictureID);
            IsModifiedForPictureDisplay = true;
            RegisterPicture((ScreenEntityCDC)partLabelCDC ?? pDBitmapCDC, pictureID);
        }

        /// <summary>
        /// Draws the picture with the given id, scaled to width by height, at the rectangle's
        /// place, clipped to the grid rectangle when it is not empty. A picture that is not in
        /// the pool or whose file is gone draws nothing. The part library panel draws from the
        /// part library's pool; an NMF picture is drawn by the editor (DrawNMFPicture).
        /// </summary>
        public void RenderPictureImage(Graphics graphics, UInt16 pictureID, int width, int height, Rectangle rect, Rectangle gridRect, bool isPartLibScreenPanel)
        {
            PictureCDC pictureCDC;
            SortedDictionary<int, PictureCDC> pool = isPartLibScreenPanel && ToGetPartLibPicturePool != null ? ToGetPartLibPicturePool() : pictureDataPool;
            if (graphics == null || !pool.TryGetValue(pictureID, out pictureCDC)
                || string.IsNullOrEmpty(pictureCDC.PictureFilePath) || !File.Exists(pictureCDC.PictureFilePath))
            {
                return;
            }
            if (pictureCDC.PictureFileType == ePictureFileType.E_NMF)
            {
                DrawNMFPicture?.Invoke(pictureCDC.PictureFilePath, graphics, width, height, rect, gridRect, isPartLibScreenPanel);
                return;
            }
            Region oldClip = graphics.Clip;
            if (!gridRect.IsEmpty)
            {
                graphics.SetClip(gridRect, System.Drawing.Drawing2D.CombineMode.Intersect);
            }
            using (Image image = Image.FromFile(pictureCDC.PictureFilePath))
            {
                graphics.DrawImage(image, new Rectangle(rect.X, rect.Y, width, height));
                UsedMemory += (long)width * height * 4;
            }
            graphics.Clip = oldClip;
        }
    }
}
