/*
 * Checks the panel data classes and helpers. Clone of user passwords, part libraries and bit
 * buttons gives copies whose nested objects are separate. Float text keeps its form under a comma
 * culture, and the dialog factory builds one dialog and returns null for another. A WAV header
 * with an 18-byte format chunk is read, and QR image sizes follow module count and dot size. Each
 * test builds its own input; the culture test restores the thread culture, and the WAV test
 * deletes its temp file.
 */
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using Xunit;

namespace WindLDR.Tests
{
    public class PanelDataClassesTests
    {
        [Fact]
        public void UserPassword_CopyHoldsItsOwnGroupsAndListsTheirNames()
        {
            var user = new UserPasswordCDC { UserID = 3, UserName = "Op", UserPassword = "pw", GroupMembershipInfo = 5 };
            user.GroupPassword.Add(new GroupPasswordCDC { GroupID = 1, GroupName = "Administrator", GroupAuthority = 131071 });
            user.GroupPassword.Add(new GroupPasswordCDC { GroupID = 2, GroupName = "Operator", GroupAuthority = 120928 });

            // Clone must copy the group list entry by entry; the rename below checks that the
            // original's first group stays as it was.
            var copy = (UserPasswordCDC)user.Clone();

            Assert.Equal(user.UserName, copy.UserName);
            Assert.Equal(user.GroupMembershipInfo, copy.GroupMembershipInfo);
            // AssignedGroups joins the group names in list order with a comma and a space.
            Assert.Equal("Administrator, Operator", copy.AssignedGroups);
            Assert.Equal(120928, copy.GroupPassword[1].GroupAuthority);

            copy.GroupPassword[0].GroupName = "Reader";
            Assert.Equal("Administrator", user.GroupPassword[0].GroupName);
            // A new user with no ID set starts at -1.
            Assert.Equal(-1, new UserPasswordCDC().UserID);
        }

        [Fact]
        public void Float32Text_InExponentFormKeepsItsValueUnderACommaCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator, so the assertion shows the text keeps a
            // point whatever the thread culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                string text = "123456789";
                Helper.FormTextForFloat32(ref text);
                // Nine digits become seven significant ones in exponent form: 123456789 rounds to
                // 1.234568 times 10^8.
                Assert.Equal("1.234568E+8", text);
            }
            finally
            {
                // Restored in finally so a failed assertion does not leave the thread running
                // under de-DE for later tests.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DialogFactory_MakesTheListedDialogFromThisAssemblyAndNoneForAnUnlistedType()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PrintSettingsDialogProgressDlg;
            using (var dialog = DialogFactory.Default.CreateDialog())
            {
                var progress = Assert.IsType<PrintSettingsDialogProgressDlg>(dialog);
                Assert.NotNull(progress.printingProgressBar);
            }
            Assert.True(DialogFactory.Default.IsDialogCreated);

            DialogFactory.Default.DialogType = WNVOI3Dialogs.UserPasswordDialog;
            // For this dialog type CreateDialog returns null rather than throwing.
            Assert.Null(DialogFactory.Default.CreateDialog());
        }

        [Fact]
        public void WaveInfo_ReadsAFileWhoseFormatChunkHasTheExtraSizeField()
        {
            string path = System.IO.Path.GetTempFileName();
            try
            {
                using (var writer = new System.IO.BinaryWriter(System.IO.File.Create(path)))
                {
                    // PCM, mono, 16 bit, 32768 Hz: the 18-byte format chunk ends with cbSize 0.
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
                    // The RIFF size counts everything after itself: "WAVE" (4), the fmt header (8)
                    // and body (18), the data header (8) and 65536 data bytes.
                    writer.Write(4 + 8 + 18 + 8 + 65536);
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
                    writer.Write(18);
                    writer.Write((short)1);
                    writer.Write((short)1);
                    writer.Write(32768);
                    // Byte rate: 32768 samples a second times 2 bytes a sample gives 65536; the
                    // block align of 2 follows.
                    writer.Write(65536);
                    writer.Write((short)2);
                    writer.Write((short)16);
                    // This field makes the chunk 18 bytes, not 16, so a reader assuming 16 would
                    // land two bytes short of the data chunk.
                    writer.Write((short)0);
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("data"));
                    writer.Write(65536);
                    writer.Write(new byte[65536]);
                }

                var wave = new WindOINV3.Common.WaveInfo(path);

                Assert.True(wave.IsWaveFile);
                // 65536 data bytes at 65536 bytes a second is one second, asserted as 1000.
                Assert.Equal(1000, wave.PlayingTime);
                Assert.Equal(WindOINV3.Common.WaveInfo.AudioType.Monaural, wave.Channels);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void QRImage_IsItsModulesTimesTheDotSizeWithoutQuietZoneAndGrowsWithTheMessage()
        {
            // A short message fits version 1: 21 modules a side.
            var small = Helper.GetQRImageSize("12345", ErrorCorrectionLevel.Medium, 2, System.Drawing.Color.Black, System.Drawing.Color.White);
            // With 2 pixels a module, 21 modules give 42; nothing is added for a quiet zone.
            Assert.Equal(new System.Drawing.Size(42, 42), small);
            // 100 characters at the higher correction level need a larger version than 1, so the
            // image is wider at the same dot size.
            Assert.True(Helper.GetQRImageByLength(100, ErrorCorrectionLevel.High, 2).Width > small.Width);
        }

        [Fact]
        public void PartLibrary_CopyKeepsTheEllipsesOfItsLayers()
        {
            var library = new PartLibraryCDC();
            library.OffLayerDataArray.Add(new EllipseCDC { CentrePoint = new System.Drawing.Point(20, 10), MajorAxis = 8, MinorAxis = 4 });

            // Clone must rebuild the layer entry as a new EllipseCDC that keeps centre and axes;
            // NotSame checks it is not the original object.
            var copy = (PartLibraryCDC)library.Clone();

            var ellipse = Assert.IsType<EllipseCDC>(copy.OffLayerDataArray[0]);
            Assert.Equal(new System.Drawing.Point(20, 10), ellipse.CentrePoint);
            Assert.Equal((short)8, ellipse.MajorAxis);
            Assert.Equal((short)4, ellipse.MinorAxis);
            Assert.NotSame(library.OffLayerDataArray[0], ellipse);
        }

        [Fact]
        public void BitButton_CloneAndDeepCopyCarryItsDevicesAndTypeAndStayApartFromTheOriginal()
        {
            var button = new BitButtonCDC { SSourceDevice = "M0010", SDestinationDevice = "M0020", ActionMode = eActionMode.E_SET };
            button.SReferenceOrTriggerDevice = "M0030";

            var clone = (BitButtonCDC)button.Clone();
            // DeepCopy is checked alongside Clone; both must carry the devices, and the copies are
            // checked for the entity type and the action mode.
            var pasted = Helper.DeepCopy(button);

            // Parts are compared through their cross reference lists (the device strings they use).
            Assert.Equal(button.GetCrossReferenceInformation(), clone.GetCrossReferenceInformation());
            Assert.Equal(button.GetCrossReferenceInformation(), pasted.GetCrossReferenceInformation());
            Assert.Equal(eEntityType.E_BITBUTTON, pasted.EntityType);
            Assert.Equal(eActionMode.E_SET, clone.ActionMode);

            // Changing the clone's device must leave the original's alone and make their cross
            // reference lists differ.
            clone.SDestinationDevice = "M0040";
            Assert.Equal("M0020", button.SDestinationDevice);
            Assert.NotEqual(button.GetCrossReferenceInformation(), clone.GetCrossReferenceInformation());
        }
    }
}
