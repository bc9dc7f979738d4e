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
    }
}
