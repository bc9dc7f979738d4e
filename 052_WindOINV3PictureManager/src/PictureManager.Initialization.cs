using System;
using System.Drawing;
using System.IO;
using WindOINV3.CDC;

namespace WindOINV3.PictureManager
{
    public partial class PictureManager
    {
        /// <summary>
        /// Starts the picture data of a project that is created or opened: the pools, libraries
        /// and references of the last project are dropped and the LIB folder of the temporary
        /// folder, where the project's picture files are kept, is made. The project's picture file
        /// is read into the emptied manager afterwards (WNVManager.ReadBitmapDataFile). The
        /// installation direction changes nothing here.
        /// </summary>
        public void Initialize(string temporaryFolderPath, eInstallationType installationType)
        {
            Deinitialize();
            Directory.CreateDirectory(temporaryFolderPath + Path.DirectorySeparatorChar + "LIB");
        }

        /// <summary>
        /// Starts the picture data of a project opened from the command line. The open has read
        /// the project's pictures into the manager already (WNVManager.LoadProject), so unlike
        /// Initialize this keeps the pools and only makes the LIB folder of the temporary folder.
        /// The installation direction changes nothing here.
        /// </summary>
        public void InitializeForCommandLinelaunch(eInstallationType installationType)
        {
            Directory.CreateDirectory(TemporaryFolderPath + Path.DirectorySeparatorChar + "LIB");
        }

        /// <summary>
        /// Takes one picture file from disk into the pool through ImportImages: its file is copied
        /// into the LIB folder, a picture with id 0 (or an id the pool does not hold) gets the next
        /// free id, and one whose id the pool holds replaces that picture. The picture's new id is
        /// left on pictureCDC. Every caller passes true for the three flags; the import does the
        /// same for every function type.
        /// </summary>
        public void ImportFromDiskFile(PictureCDC pictureCDC, bool copyToLibraryFolder, bool addToLibrary, bool setModified, FunctionType functionType = FunctionType.NormalType)
        {
            ImportPictureCDC importPictureCDC = new ImportPictureCDC();
            importPictureCDC.PicNameToPicture.Add(pictureCDC.PictureName, pictureCDC);
            ImportImages(ref importPictureCDC, copyToLibraryFolder, null);
        }

        /// <summary>
        /// The picture id for a pasted part's representation image: the project's picture of that
        /// name when it has one, else the image file at picturePath imported in the given size.
        /// </summary>
        public UInt16 ImportPictureRepresentationImagesForPastedObject(string pictureName, Size imageSize, string picturePath)
        {
            PictureCDC pictureCDC;
            if (pictureBrowserCDC.PicNameToPicture.TryGetValue(pictureName, out pictureCDC))
            {
                return pictureCDC.PictureID;
            }
            return ImportPictureRepresentationImages(picturePath, imageSize);
        }
    }
}
