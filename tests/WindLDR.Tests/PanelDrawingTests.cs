/*
 * Exercises the panel's project data paths: reading serial settings from a device table profile,
 * registering pictures against a screen and drawing them, compressing a bitmap file in place with
 * RLE, converting a 24-bit logo to PPM and back, and numbering trigger conditions. Tests that
 * touch shared singletons (the configuration profiles, the current OI type,
 * PictureManager.Default) undo their changes in finally or at the end of the test, so later tests
 * start from the same state. Files go under fresh temp names and are deleted afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ConfigurationManager;
using WindOINV3.ProjectDB;
using Xunit;
using TriggerConditions = WindOINV3.TriggerConditionManager.TriggerConditionManager;
using BitmapConverter = WindOINV3.PictureManager.BitmapConverter;
using CompressionHelper = WindOINV3.PictureManager.ImageCompression.CompressionHelper;
using PanelPictures = WindOINV3.PictureManager.PictureManager;

namespace WindLDR.Tests
{
    public class PanelDrawingTests
    {
        [Fact]
        public void DeviceTable_SerialSettingsReadIntoTheInterface()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A GUID in the name keeps this profile distinct from any other in the shared
            // configuration, from which it is later removed by file name.
            string devTable = Path.Combine(folder, "DRAWTEST_" + Guid.NewGuid().ToString("N") + ".DEV");
            // An INI-style table with one SERIALINFO section; the asserts tie each string to its
            // enum: "7.0" to Seven, 19200 to E_19200, "2,1" to Two and EVEN to even parity.
            File.WriteAllText(devTable, "[SERIALINFO]\r\nSERIAL_BIT=7.0\r\nSERIAL_BAURATE=19200\r\nSERIAL_STOP=2,1\r\nSERIAL_PARITY=EVEN\r\n");
            Configuration.AddProfile(devTable);
            HGHelper oiType = CurrentOITypeHelper.Instance.CurrentOIType;
            // The current OI type is a shared singleton: set to HG2G5F for the read and put back
            // in finally.
            CurrentOITypeHelper.Instance.CurrentOIType = new HG2G5F();
            try
            {
                InterfaceBaseCDC serial = new Serial1InterfaceCDC();
                // The interface is passed by ref as its base type, hence the cast back afterwards.
                new OItypeData(null, devTable).SetSerial1InterfaceDataInCDC(devTable, ref serial);

                Serial1InterfaceCDC settings = (Serial1InterfaceCDC)serial;
                Assert.Equal(eBitRate.Seven, settings.BitRate);
                Assert.Equal(eBaudRate.E_19200, settings.BaudRate);
                Assert.Equal(eStopBit.Two, settings.StopBit);
                Assert.Equal(eParityBit.E_EVEN_PARITY, settings.ParityBit);
            }
            finally
            {
                CurrentOITypeHelper.Instance.CurrentOIType = oiType;
                Configuration.RemoveProfileFromProfileName(Path.GetFileName(devTable));
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Picture_RegisteredUseFoundAndReleased_AndDrawnAtItsPlace()
        {
            string picturePath = Path.Combine(Path.GetTempPath(), "drawtest_" + Guid.NewGuid().ToString("N") + ".bmp");
            using (Bitmap red = new Bitmap(4, 4))
            {
                using (Graphics g = Graphics.FromImage(red))
                {
                    g.Clear(Color.Red);
                }
                red.Save(picturePath, ImageFormat.Bmp);
            }
            PanelPictures pictures = PanelPictures.Default;
            try
            {
                // The import adds the picture to the shared pool and name map and returns its ID;
                // both entries are removed again at the end of the try.
                UInt16 pictureID = pictures.ImportPictureRepresentationImages(picturePath, new Size(4, 4));
                PDBitmapCDC bitmapEntity = new PDBitmapCDC();
                // RegisterPicture records the use against the active screen, so number and type
                // are set first; the reference found below carries ScreenNO 7.
                pictures.ActiveScreenNumber = 7;
                pictures.ActiveScreenType = "Base Screen";
                pictures.RegisterPicture(bitmapEntity, pictureID);

                PictureReferneceCDC references;
                Assert.True(pictures.TryGetPictureReferenceCDC(pictureID, out references));
                Assert.Equal(7, Assert.Single(references.EntityReferenceCDCList).ScreenNO);
                // references is the object the manager still holds, so unregistering empties the
                // very list it returned earlier.
                pictures.UnRegisterPicture(bitmapEntity, pictureID, false, "");
                Assert.Empty(references.EntityReferenceCDCList);

                using (Bitmap screen = new Bitmap(20, 20))
                {
                    using (Graphics g = Graphics.FromImage(screen))
                    {
                        g.Clear(Color.White);
                        // The 8x8 target at (10,10) covers 10 to 17 on each axis: (13,13) lies
                        // inside and turns red, while (5,5) lies outside and stays white.
                        pictures.RenderPictureImage(g, pictureID, 8, 8, new Rectangle(10, 10, 8, 8), Rectangle.Empty, false);
                    }
                    Assert.Equal(Color.Red.ToArgb(), screen.GetPixel(13, 13).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), screen.GetPixel(5, 5).ToArgb());
                }
                pictures.PictureBrowserCDC.PicNameToPicture.Remove(pictures.GetPictureNameFromPictureID(pictureID));
                pictures.PictureDataPool.Remove(pictureID);
            }
            finally
            {
                File.Delete(picturePath);
            }
        }

        [Fact]
        public void Picture_CompressedWithRleAndRestoredEqual()
        {
            string picturePath = Path.Combine(Path.GetTempPath(), "drawtest_" + Guid.NewGuid().ToString("N") + ".bmp");
            try
            {
                // An 8-bit indexed picture, since RLE8 compression applies to 8 bits a pixel.
                using (Bitmap picture = new Bitmap(40, 3, PixelFormat.Format8bppIndexed))
                {
                    ColorPalette palette = picture.Palette;
                    palette.Entries[0] = Color.FromArgb(0, 0, 0);
                    palette.Entries[1] = Color.FromArgb(255, 0, 0);
                    palette.Entries[2] = Color.FromArgb(0, 0, 255);
                    picture.Palette = palette;
                    BitmapData data = picture.LockBits(new Rectangle(0, 0, 40, 3), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
                    for (int y = 0; y < 3; y++)
                    {
                        byte[] row = new byte[40];
                        for (int x = 0; x < 40; x++)
                        {
                            // Each row's first 30 pixels take palette index y (0 black, 1 red, 2
                            // blue) and the last 10 take 2, giving long runs that RLE shortens.
                            row[x] = (byte)(x < 30 ? y : 2);
                        }
                        // Rows are copied one at a time to Scan0 + y * Stride, because the locked
                        // buffer's row pitch is Stride, not the width.
                        System.Runtime.InteropServices.Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, 40);
                    }
                    picture.UnlockBits(data);
                    picture.Save(picturePath, ImageFormat.Bmp);
                }
                long plainLength = new FileInfo(picturePath).Length;

                // Compresses the file in place; the bytes checked next are read back from the same
                // path.
                CompressionHelper.Instance.CompressBMPFileUsingRLE(new PictureCDC(), picturePath);

                byte[] file = File.ReadAllBytes(picturePath);
                // Offset 30 is the compression field of the BMP info header (14-byte file header
                // plus 16); 1 there means RLE8.
                Assert.Equal(1, BitConverter.ToInt32(file, 30));
                Assert.True(file.Length < plainLength);
                using (Bitmap restored = new Bitmap(picturePath))
                {
                    // Pixels either side of the x = 30 boundary, a blue start of row 2 and a black
                    // end of run in row 0 show each run decoded back to its index.
                    Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), restored.GetPixel(29, 1).ToArgb());
                    Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), restored.GetPixel(30, 1).ToArgb());
                    Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), restored.GetPixel(0, 2).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), restored.GetPixel(29, 0).ToArgb());
                }
            }
            finally
            {
                File.Delete(picturePath);
            }
        }

        [Fact]
        public void StartLogo_BitmapWrittenAsPpmAndReadBackEqual()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string bmpPath = Path.Combine(folder, "logo.bmp");
            string ppmPath = Path.Combine(folder, "logo.ppm");
            try
            {
                // 24 bits a pixel, as the converter expects; only two pixels are set.
                using (Bitmap logo = new Bitmap(3, 2, PixelFormat.Format24bppRgb))
                {
                    logo.SetPixel(0, 0, Color.FromArgb(255, 0, 0));
                    logo.SetPixel(2, 1, Color.FromArgb(10, 200, 30));
                    logo.Save(bmpPath, ImageFormat.Bmp);
                }
                // The PPM goes beside the BMP in the temp folder, which finally deletes as a
                // whole.
                BitmapConverter.Convert24bppBitmapToPPM(bmpPath, ppmPath);

                using (Bitmap read = BitmapConverter.Read24bppBitmapFromPPM(ppmPath))
                {
                    Assert.Equal(new Size(3, 2), read.Size);
                    Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), read.GetPixel(0, 0).ToArgb());
                    Assert.Equal(Color.FromArgb(10, 200, 30).ToArgb(), read.GetPixel(2, 1).ToArgb());
                    // The pixel never set is expected back as black.
                    Assert.Equal(Color.Black.ToArgb(), read.GetPixel(1, 0).ToArgb());
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TriggerCondition_RegisterDeleteAndReuseOfTheFreedId()
        {
            // A new manager, not a shared one, so IDs start from 1 with no earlier registrations.
            var manager = new TriggerConditions();
            var first = new TriggerConditionCDC();
            var second = new TriggerConditionCDC();
            var third = new TriggerConditionCDC();
            manager.RegisterTriggerCondtn(first, new TriggerConditionSettingCDC());
            manager.RegisterTriggerCondtn(second, new TriggerConditionSettingCDC());
            manager.RegisterTriggerCondtn(third, new TriggerConditionSettingCDC());
            // Each registration of an unnumbered condition takes the next ID: 1, 2, 3.
            Assert.Equal(new ulong[] { 1, 2, 3 }, new[] { first.DeviceORTriggerCondtnID, second.DeviceORTriggerCondtnID, third.DeviceORTriggerCondtnID });

            // The third argument true unregisters: the condition's ID drops to 0 and key 2 leaves
            // RegTrigCondtnMap.
            manager.RegisterTriggerCondtn(second, new TriggerConditionSettingCDC(), true);
            Assert.Equal(0UL, second.DeviceORTriggerCondtnID);
            Assert.False(manager.RegTrigCondtnMap.ContainsKey(2));

            var added = new TriggerConditionCDC();
            var addedSettings = new TriggerConditionSettingCDC();
            // The freed ID 2 is reused rather than 4 being taken, and the settings object given is
            // stored under it as is.
            manager.RegisterTriggerCondtn(added, addedSettings);
            Assert.Equal(2UL, added.DeviceORTriggerCondtnID);
            Assert.Same(addedSettings, manager.GetTriggerConditionSettingCDC(2));

            var updated = new TriggerConditionSettingCDC();
            // Registering an already numbered condition keeps its ID 1 and replaces the stored
            // settings with the new object.
            manager.RegisterTriggerCondtn(first, updated);
            Assert.Equal(1UL, first.DeviceORTriggerCondtnID);
            Assert.Same(updated, manager.GetTriggerConditionSettingCDC(1));
            // An ID never registered (9) still yields a settings object rather than null.
            Assert.NotNull(manager.GetTriggerConditionSettingCDC(9));
        }
    }
}
