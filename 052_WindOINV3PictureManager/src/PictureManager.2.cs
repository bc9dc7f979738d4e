using System;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.PictureManager.Handlers;

namespace WindOINV3.PictureManager
{
    public partial class PictureManager
    {
        /// <summary>
        /// Shows the picture manager dialog with the picture of the given id selected. With
        /// enableSelect its Select button takes the chosen picture into PictureBrowserCDC and
        /// gives OK; enableDelete allows pictures to be deleted.
        /// </summary>
        public DialogResult InvokePictureManagerDlg(bool enableSelect = false, bool enableDelete = true, UInt16? pictureID = null)
        {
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
