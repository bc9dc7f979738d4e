/*
 * Tests the panel editor's picture manager and its undo/redo manager, both reached through shared
 * Default instances. The first test imports a good bitmap and an unreadable file with colour
 * exchange on. It expects the good one copied under LIB in the temporary folder with lime turned
 * blue, placed in the pool and its library, and the broken one marked invalid. The second feeds
 * the same read browser data in twice: first as reused-screen data, which must land only in the
 * separate reuse pool, then as normal data, which fills the main pool and library maps. The third
 * drives per-screen undo stacks with a command that only logs. Because the managers are
 * singletons, each test removes what it added in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Data;
using Xunit;
using PanelPictures = WindOINV3.PictureManager.PictureManager;

namespace WindLDR.Tests
{
    public class PanelTests
    {
        [Fact]
        public void ImportedPicture_ColourConvertedIntoLibFolderAndPool_UnreadableFileLeftOut()
        {
            // A GUID-named folder keeps each run's files apart; it also becomes the temporary
            // folder the import copies into, so LIB is created beneath it.
            string folder = Path.Combine(Path.GetTempPath(), "paneltest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string source = Path.Combine(folder, "logo.bmp");
            string broken = Path.Combine(folder, "broken.bmp");
            // Two pixels: the first is lime, to be exchanged; the second is white, to check that
            // colours other than the From colour are left alone.
            using (Bitmap picture = new Bitmap(2, 1, PixelFormat.Format24bppRgb))
            {
                picture.SetPixel(0, 0, Color.Lime);
                picture.SetPixel(1, 0, Color.White);
                picture.Save(source, ImageFormat.Bmp);
            }
            // Plain text saved with a .bmp extension gives the import a file it cannot read as a
            // picture.
            File.WriteAllText(broken, "not a picture");
            // The serialization manager's temporary folder is swapped for the test folder and
            // restored in finally; the imported copy is expected at <folder>/LIB/logo.bmp.
            string oldPath = WindOINV3.Serialization.SerializationManager.Default.TemporaryFolderPath;
            WindOINV3.Serialization.SerializationManager.Default.TemporaryFolderPath = folder;
            PanelPictures pictures = PanelPictures.Default;
            ImportPictureCDC import = new ImportPictureCDC();
            // Both files go into one import request keyed by picture name, so the results are
            // looked up later as "logo" and "broken".
            foreach (string path in new[] { source, broken })
            {
                PictureCDC pictureCDC = new PictureCDC();
                pictureCDC.PictureName = Path.GetFileNameWithoutExtension(path);
                pictureCDC.PictureFilePath = path;
                pictureCDC.PictureFileType = Helper.GetFileType(".bmp");
                pictureCDC.IsColorExchangeChecked = true;
                pictureCDC.ClrConvertFrom = Color.Lime;
                pictureCDC.ClrConvertTo = Color.Blue;
                pictureCDC.LibraryName = "PanelTestLib";
                import.PicNameToPicture.Add(pictureCDC.PictureName, pictureCDC);
            }
            try
            {
                // Results are read back from the same request object, whose entries come back
                // marked valid or invalid, with the good entry carrying its new path and ID.
                pictures.ImportImages(ref import, true, null);

                PictureCDC logo = import.PicNameToPicture["logo"];
                Assert.True(logo.ValidImage);
                Assert.Equal(Path.Combine(folder, "LIB", "logo.bmp"), logo.PictureFilePath);
                // The good picture must be the very same object in the pool under its new ID, and
                // that ID must appear in the library's ID list.
                Assert.Same(logo, pictures.PictureDataPool[logo.PictureID]);
                Assert.Contains((int)logo.PictureID, pictures.BookNameToPictureIDMap["PanelTestLib"]);
                using (Bitmap imported = new Bitmap(logo.PictureFilePath))
                {
                    // Lime at (0,0) must now read blue and white at (1,0) must stay white; colours
                    // are compared as ARGB values because Color equality also compares how the
                    // colour was named.
                    Assert.Equal(Color.Blue.ToArgb(), imported.GetPixel(0, 0).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), imported.GetPixel(1, 0).ToArgb());
                }
                Assert.False(import.PicNameToPicture["broken"].ValidImage);
                // A single ID under the library confirms the broken file was not added next to the
                // good one.
                Assert.Single(pictures.BookNameToPictureIDMap["PanelTestLib"]);
            }
            finally
            {
                // Only valid pictures went into the pool and the browser, so only those are
                // removed; the library entry is then dropped as a whole.
                foreach (PictureCDC pictureCDC in import.PicNameToPicture.Values)
                {
                    if (pictureCDC.ValidImage)
                    {
                        pictures.PictureDataPool.Remove(pictureCDC.PictureID);
                        pictures.PictureBrowserCDC.PicNameToPicture.Remove(pictureCDC.PictureName);
                    }
                }
                pictures.BookNameToPictureIDMap.Remove("PanelTestLib");
                WindOINV3.Serialization.SerializationManager.Default.TemporaryFolderPath = oldPath;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void PicturesReadFromProject_IntoPoolAndLibraries_ReusedOnesKeptApart()
        {
            PanelPictures pictures = PanelPictures.Default;
            // The current browser data is saved because the second SetPictureData call is expected
            // to replace it with the read object.
            PictureBrowserCDC oldBrowser = pictures.PictureBrowserCDC;
            PictureBrowserCDC read = new PictureBrowserCDC();
            PictureLibraryDataCDC library = new PictureLibraryDataCDC();
            library.LibraryName = "PanelReadLib";
            PictureReferneceCDC reference = new PictureReferneceCDC();
            // The fixed ID 60001 is what the asserts look up and what the finally block removes.
            reference.PictureID = 60001;
            reference.PictureName = "valve";
            library.PictureReferneceCDCList.Add(reference);
            read.PictureLibCDCList.Add(library);
            try
            {
                // With IsReuseScreen set, the library's picture must go only into the reuse and
                // copy-paste pool, not the main pool.
                read.IsReuseScreen = true;
                pictures.SetPictureData(ref read);
                Assert.Equal("valve", pictures.ReuseScreenAndCopyPastePictureDataPool[60001].PictureName);
                Assert.False(pictures.PictureDataPool.ContainsKey(60001));

                // The same object, read again as normal data, must fill the main pool, the name
                // and library lookups and the library's ID list, and become the current browser
                // data.
                read.IsReuseScreen = false;
                pictures.SetPictureData(ref read);
                Assert.Equal("valve", pictures.GetPictureNameFromPictureID(60001));
                Assert.Equal("PanelReadLib", pictures.GetPictureLibPathFromPictureId(60001));
                Assert.Equal(new[] { 60001 }, pictures.BookNameToPictureIDMap["PanelReadLib"]);
                Assert.Same(read, pictures.PictureBrowserCDC);
            }
            finally
            {
                pictures.PictureDataPool.Remove(60001);
                pictures.BookNameToPictureIDMap.Remove("PanelReadLib");
                pictures.BookInfoMap.Remove("PanelReadLib");
                // The reuse pool is cleared entirely, not just entry 60001, and the saved browser
                // is restored last.
                pictures.ReuseScreenAndCopyPastePictureDataPool.Clear();
                pictures.PictureBrowserCDC = oldBrowser;
            }
        }

        /// <summary>
        /// A command that records each Undo and Redo as "undo &lt;name&gt;" or "redo &lt;name&gt;"
        /// in a shared list, showing which command the manager reached and in what order; every
        /// other member does nothing.
        /// </summary>
        private class RecordingCommand : ICommand
        {
            private readonly List<string> log;
            private readonly string name;
            public RecordingCommand(List<string> log, string name) { this.log = log; this.name = name; }
            public void Undo() { log.Add("undo " + name); }
            public void Redo() { log.Add("redo " + name); }
            public void Execute() { }
            public void SetState(IComponent component) { }
            public void SetState(DataComponents<IComponent> components) { }
            public void SetState(IComponent component, bool UpDown) { }
            public void SetState(List<IComponent> lstcomponents, bool UpDown) { }
            public void SetState(IComponent component1, IComponent component2) { }
            public object GetState() { return null; }
            public void SetComponent(IComponent component) { }
            public void SetComponent(DataComponents<IComponent> components) { }
        }

        [Fact]
        public void ScreenUndoRedo_KeptPerScreen_NewEditDropsRedo_OldestDroppedPastTwenty()
        {
            UndoRedoManager manager = UndoRedoManager.Default;
            List<string> log = new List<string>();
            try
            {
                manager.AddCommand(new RecordingCommand(log, "a1"), "PanelTest A");
                manager.AddCommand(new RecordingCommand(log, "a2"), "PanelTest A");
                // Commands are filed under a screen name: A gets two and B gets one, so each
                // screen keeps its own stack.
                manager.AddCommand(new RecordingCommand(log, "b1"), "PanelTest B");

                // Undo, redo and undo on A touch only a2, the latest command; afterwards A's undo
                // stack holds just a1, and B's still holds b1.
                manager.Undo("PanelTest A");
                manager.Redo("PanelTest A");
                manager.Undo("PanelTest A");
                Assert.Equal(new[] { "undo a2", "redo a2", "undo a2" }, log);
                Assert.Single(manager.GetUndoStackForScreen("PanelTest A"));
                Assert.Single(manager.GetUndoStackForScreen("PanelTest B"));

                // Adding a command to A after an undo must empty A's redo stack, which until now
                // held a2.
                manager.AddCommand(new RecordingCommand(log, "a3"), "PanelTest A");
                Assert.Empty(manager.GetRedoStackForScreen("PanelTest A"));

                // The 25 commands on screen C exceed the limit: the undo stack keeps 20, so c0 to
                // c4 are dropped.
                for (int i = 0; i < 25; i++)
                {
                    manager.AddCommand(new RecordingCommand(log, "c" + i), "PanelTest C");
                }
                Stack<ICommand> undo = manager.GetUndoStackForScreen("PanelTest C");
                Assert.Equal(20, undo.Count);
                log.Clear();
                // Stack.ToArray lists items from top to bottom, so index 19 is the oldest entry
                // kept; with c0 to c4 dropped, that entry is c5.
                undo.ToArray()[19].Undo();
                Assert.Equal("undo c5", Assert.Single(log));
            }
            finally
            {
                // Each test screen's entry is deleted so that later tests start with no stacks
                // under these names.
                manager.CheckAndDeletetEntryForScreen("PanelTest A");
                manager.CheckAndDeletetEntryForScreen("PanelTest B");
                manager.CheckAndDeletetEntryForScreen("PanelTest C");
            }
        }
    }
}
