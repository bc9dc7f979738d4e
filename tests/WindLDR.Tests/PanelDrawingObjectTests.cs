using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.ProjectDB;
using Xunit;
using PanelPictures = WindOINV3.PictureManager.PictureManager;

namespace WindLDR.Tests
{
    public class PanelDrawingObjectTests
    {
        // Job: a part placed on a screen is drawn by the screen. The test draws the screen's part
        // list onto a bitmap, as the screen's paint (Screen_Paint, into its memory DC) and the
        // screen paste do (drawScreen.Components.Paint).
        // A bit button showing a picture (a red picture from the project's pool) as its OFF image.
        [Fact]
        public void BitButtonPlacedOnAScreen_DrawnByTheScreenWithItsPicture()
        {
            string picturePath = Path.Combine(Path.GetTempPath(), "pedit_" + Guid.NewGuid().ToString("N") + ".bmp");
            using (Bitmap red = new Bitmap(4, 4))
            {
                using (Graphics g = Graphics.FromImage(red))
                {
                    g.Clear(Color.Red);
                }
                red.Save(picturePath, ImageFormat.Bmp);
            }
            string oiType = ConfigurationDataBase.Default.GetCurrentOITypeString();
            HGHelper oiTypeHelper = CurrentOITypeHelper.Instance.CurrentOIType;
            Helper.GetSelectedUser selectedUser = Helper.getSelectedUser;
            PanelPictures pictures = PanelPictures.Default;
            UInt16 pictureID = pictures.ImportPictureRepresentationImages(picturePath, new Size(4, 4));
            try
            {
                // As the program has it by then: the error log read at load, the project's panel
                // type (the new-project dialog sets it) and the ribbon's active user, the default
                // one, whom every part is shown to.
                if (GlobalFunctions.WindLDRIni == null)
                {
                    GlobalFunctions.WindLDRIni = new INIFile(Path.GetTempFileName());
                }
                ErrorLogHandler.Instance.ReadValuesFromIniFile();
                ConfigurationDataBase.Default.SetOIType("HG2G-5F");
                Helper.getSelectedUser = () => XMLResourceManager.Default.GetMLString("WNV_STATUSBAR_DEFAULT_CURRENT_USER_ACCOUNT_50");
                var screen = new DrawScreen(new DrawingPanel());
                IDrawComponent part = screen.CreateDrawComponent(new Point(10, 10), new Point(69, 39), "BITBUTTON");
                var bitButton = (BitButtonCDC)((ShapeComponent)part.GetComponent()).partDataCDC;
                bitButton.ImageType = eImageType.E_PICTURE_IMAGE;
                bitButton.OFFImageID = pictureID;

                using (Bitmap bitmap = new Bitmap(100, 60))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.Black);
                        screen.Components.Paint(g);
                    }
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(40, 25).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(80, 25).ToArgb());
                }
            }
            finally
            {
                Helper.getSelectedUser = selectedUser;
                ConfigurationDataBase.Default.SetOIType(oiType);
                CurrentOITypeHelper.Instance.CurrentOIType = oiTypeHelper;
                pictures.PictureBrowserCDC.PicNameToPicture.Remove(pictures.GetPictureNameFromPictureID(pictureID));
                pictures.PictureDataPool.Remove(pictureID);
                File.Delete(picturePath);
            }
        }

        // Job: snap to grid (the arrow keys with the grid on, DrawScreen.7) moves a line so its
        // start lies on the grid; the line keeps its length and direction.
        [Fact]
        public void LineSnappedToTheGrid_KeepsItsLength()
        {
            var screen = new DrawScreen(new DrawingPanel { GridSize = new Size(10, 10) });
            IDrawComponent line = screen.CreateDrawComponent(new Point(13, 12), new Point(53, 32), "LINE");

            line.SnapToGrid();

            Assert.Equal(new Point(10, 10), line.FromPoint.Point);
            Assert.Equal(new Point(50, 30), line.ToPoint.Point);
        }

        // Job: a polygon given more points (its points rebuilt, e.g. by the closed-shape dialog)
        // keeps every point in the saved X and Y arrays.
        [Fact]
        public void PolygonGivenMorePoints_SavesEveryPoint()
        {
            var polygon = new ShapeComponent("Polygon1", "POLYGON");
            polygon.PolyPoints = new[] { new Point(0, 0), new Point(10, 0), new Point(5, 8) };

            polygon.PolyPoints = new[] { new Point(0, 0), new Point(10, 0), new Point(10, 10), new Point(0, 10) };

            Assert.Equal(new[] { 0, 10, 10, 0 }, polygon.PolyPointsX);
            Assert.Equal(new[] { 0, 0, 10, 10 }, polygon.PolyPointsY);
        }
    }
}
