using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using WindOINV3.CDC;

namespace WindOINV3.PictureManager
{
    /// <summary>
    /// The pictures of the project: each picture stands in PictureDataPool under its id (0 is no
    /// picture) and in the picture browser's name map under its name. A part's representation
    /// image is imported here, and the part keeps the id it is given.
    /// </summary>
    public class PictureManager
    {
        private static PictureManager _default;

        private SortedDictionary<int, PictureCDC> pictureDataPool = new SortedDictionary<int, PictureCDC>();

        private PictureBrowserCDC pictureBrowserCDC = new PictureBrowserCDC();

        private Dictionary<UInt16, PictureReferneceCDC> pictureReferenceMap = new Dictionary<UInt16, PictureReferneceCDC>();

        private SortedDictionary<string, PictureLibraryInfoCDC> bookInfoMap = new SortedDictionary<string, PictureLibraryInfoCDC>();

        private SortedDictionary<string, List<int>> bookNameToPictureIDMap = new SortedDictionary<string, List<int>>();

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
        /// Draws the picture with the given id, scaled to width by height, at the rectangle's
        /// place, clipped to the grid rectangle when it is not empty. A picture that is not in
        /// the pool or whose file is gone draws nothing. The part library panel shows the same
        /// pool.
        /// </summary>
        public void RenderPictureImage(Graphics graphics, UInt16 pictureID, int width, int height, Rectangle rect, Rectangle gridRect, bool isPartLibScreenPanel)
        {
            PictureCDC pictureCDC;
            if (graphics == null || !pictureDataPool.TryGetValue(pictureID, out pictureCDC)
                || string.IsNullOrEmpty(pictureCDC.PictureFilePath) || !File.Exists(pictureCDC.PictureFilePath))
            {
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
            }
            graphics.Clip = oldClip;
        }
    }
}
