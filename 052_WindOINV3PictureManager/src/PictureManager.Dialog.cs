using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.PictureManager.Handlers;

namespace WindOINV3.PictureManager
{
    public partial class PictureManager
    {
        /// <summary>
        /// Shows the picture manager dialog with the picture of the given id selected. With
        /// enableSelect its Select button takes the chosen picture into PictureBrowserCDC and
        /// gives OK; enableDelete allows pictures to be deleted. The dialog lists the project's
        /// books and selects one, so a project that lacks the built-in book (a new one, or one
        /// whose file holds no picture in it) is given it first, as the part library is.
        /// </summary>
        public DialogResult InvokePictureManagerDlg(bool enableSelect = false, bool enableDelete = true, UInt16? pictureID = null)
        {
            if (!pictureBrowserCDC.PictureLibCDCList.Exists(book => book.LibraryName == PictureManagerConstants.PICLIB))
            {
                PictureLibraryDataCDC builtInBook = new PictureLibraryDataCDC();
                builtInBook.LibraryName = PictureManagerConstants.PICLIB;
                pictureBrowserCDC.PictureLibCDCList.Insert(0, builtInBook);
                bookInfoMap[builtInBook.LibraryName] = builtInBook;
                bookNameToPictureIDMap[builtInBook.LibraryName] = new List<int>();
            }
            PictureCDC defaultPictureCDC = null;
            if (pictureID.HasValue)
            {
                pictureDataPool.TryGetValue(pictureID.Value, out defaultPictureCDC);
            }
            PictureManagerDlgHandler handler = new PictureManagerDlgHandler(pictureBrowserCDC, enableSelect, enableDelete, defaultPictureCDC);
            return handler.PictureManagerDlg.DialogResult;
        }
    }
}
