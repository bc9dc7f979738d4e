/*
 * Checks how the shared picture manager gives a pasted part's representation image an ID. A name
 * already in the browser returns that picture's ID, while an unknown name imports the given file
 * as a new picture. The test saves a blank 4 by 3 bitmap, registers a known picture under ID 4000
 * and calls the import twice. Afterwards it removes the browser entries, the pool entry and the
 * folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using WindOINV3.CDC;
using Xunit;
using PanelPictures = WindOINV3.PictureManager.PictureManager;

namespace WindLDR.Tests
{
    public class PastedPartPictureTests
    {
        // Job: pasting a part with a representation image (WNVScreenEntityManager.15): a picture
        // the project holds under that name keeps its id, an unknown one is imported as a new picture.
        [Fact]
        public void PastedPartPicture_KnownNameKeepsId_UnknownFileImported()
        {
            string folder = Path.Combine(Path.GetTempPath(), "wnvtest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "pasted.bmp");
            using (Bitmap picture = new Bitmap(4, 3, PixelFormat.Format24bppRgb))
            {
                picture.Save(file, ImageFormat.Bmp);
            }
            PanelPictures pictures = PanelPictures.Default;
            PictureCDC known = new PictureCDC();
            known.PictureName = "wnvKnown";
            known.PictureID = 4000;
            pictures.PictureBrowserCDC.PicNameToPicture[known.PictureName] = known;
            // Stays 0 if the second call never returns, so the pool removal in finally then
            // targets ID 0.
            UInt16 importedID = 0;
            try
            {
                Assert.Equal(4000, pictures.ImportPictureRepresentationImagesForPastedObject("wnvKnown", new Size(4, 3), file));
                importedID = pictures.ImportPictureRepresentationImagesForPastedObject("wnvNew", new Size(4, 3), file);
                Assert.NotEqual(0, importedID);
                // The new pool entry's width of 4 comes from the bitmap saved above, not from the
                // Size argument alone.
                Assert.Equal(4, pictures.PictureDataPool[importedID].Width);
            }
            finally
            {
                pictures.PictureBrowserCDC.PicNameToPicture.Remove(known.PictureName);
                // The imported picture is removed from the browser under the file's base name,
                // "pasted", not under "wnvNew".
                pictures.PictureBrowserCDC.PicNameToPicture.Remove("pasted");
                pictures.PictureDataPool.Remove(importedID);
                Directory.Delete(folder, true);
            }
        }
    }
}
