using System.Drawing;
using System.Drawing.Imaging;
using WindOINV3.CDC;
using Xunit;
using PanelPictures = WindOINV3.PictureManager.PictureManager;

namespace WindLDR.Tests
{
    public class TransparentBitmapTests
    {
        // Job: a transparent BMP of an old project is copied with its transparent colour (read from
        // HTML, alpha 0) exchanged for the panel's one (BitmapDataFileSO484.CopyBMPFile); an indexed
        // bitmap is converted first.
        [Fact]
        public void TransparentBmpCopy_ExchangesFromColourByRgb()
        {
            Bitmap bitmap = new Bitmap(2, 1, PixelFormat.Format8bppIndexed);
            ColorPalette palette = bitmap.Palette;
            palette.Entries[0] = Color.FromArgb(0xFE, 0xFE, 0xFE);
            bitmap.Palette = palette;
            PictureCDC pictureCDC = new PictureCDC();
            pictureCDC.IsColorExchangeChecked = true;
            pictureCDC.ClrConvertFrom = ColorTranslator.FromHtml("#00FEFEFE");
            pictureCDC.ClrConvertTo = Color.Red;

            PanelPictures.Default.ImageConversion(ref bitmap, pictureCDC);

            Assert.True(pictureCDC.ImageContainsFromColor);
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
            Assert.Equal(0, (int)(bitmap.PixelFormat & PixelFormat.Indexed));
            bitmap.Dispose();
        }
    }
}
