/*
 * Covers program protection and the project password. A PLC's protection mode and protect code are
 * read from its function area bytes. ArchiveManager keeps one project password in a file under the
 * user's application data. The EtherNetIP import asks for that password through a dialog. All the
 * password tests share that one file, so each deletes it in a finally block and leaves none behind
 * for the next test.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GartaVan.EIP;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.DialogEventHandlers.CommonDelegate;
using Xunit;

namespace WindLDR.Tests
{
    public class ProjectPasswordTests
    {
        [Fact]
        public void ProtectionModeFollowsTheReadProtection()
        {
            // ProgramType and PLCType are static globals, so they stay set for later tests in the
            // same process; the ladder below takes its PLC from PLCType.
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_C24R2;
            var ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            var fas = (FAS)ladder.GetPlc().GetFunctionAreaSettings();
            // This makes a zeroed 4096-byte function area with the four ASCII bytes of "ab12" at
            // offset 76. CheckProtectionMode finds the protect code there and keeps it in
            // ProtectionPassword.
            fas.SetFunctionAreaByteArray(new byte[4096]);
            Encoding.ASCII.GetBytes("ab12").CopyTo(fas.GetFunctionAreaByteArray(), 76);

            fas.UserProgramProtectionMode = 0x00;
            Assert.Equal(0, ladder.GetPlc().CheckProtectionMode(ladder));

            // Read password: the protect code is kept for the password dialog.
            fas.UserProgramProtectionMode = 0x02;
            Assert.Equal(1, ladder.GetPlc().CheckProtectionMode(ladder));
            Assert.Equal("ab12", ladder.GetPlc().ProtectionPassword);

            // Read prohibited wins over the read password.
            fas.UserProgramProtectionMode = 0x06;
            // 0x06 has the 0x02 bit set as well as 0x04, yet the result is 2, not 1.
            Assert.Equal(2, ladder.GetPlc().CheckProtectionMode(ladder));
        }

        [Fact]
        public void ProjectPasswordIsKeptUntilDeleted()
        {
            try
            {
                ArchiveManager.SaveProjectPassword("Line1", "pass-1");
                Assert.True(ArchiveManager.ExistsPasswordFile());
                Assert.Equal("pass-1", ArchiveManager.LoadProjectPassword());

                ArchiveManager.DeletePasswordFile();
                Assert.False(ArchiveManager.ExistsPasswordFile());
                Assert.Null(ArchiveManager.LoadProjectPassword());
            }
            finally
            {
                ArchiveManager.DeletePasswordFile();
            }
        }

        [Fact]
        public void DamagedPasswordFileDoesNotReadAsNoPassword()
        {
            try
            {
                ArchiveManager.SaveProjectPassword("Line1", "pass-1");
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Talvinia", GlobalFunctions.GetWindLDRFolderName());
                File.WriteAllText(Path.Combine(folder, "ProjectPassword.dat"), "Line1");
                // The file now holds only the project name and no password part. The load must
                // throw rather than return null, since null is the answer when there is no file,
                // as the test above shows.
                Assert.ThrowsAny<Exception>(() => ArchiveManager.LoadProjectPassword());
            }
            finally
            {
                ArchiveManager.DeletePasswordFile();
            }
        }

        [Fact]
        public void EtherNetIPImportAsksForTheKeptProjectPassword()
        {
            try
            {
                ArchiveManager.SaveProjectPassword("Line1", "pass-1");
                // The EtherNetIP manager is initialised once, before FuncValidateProjectPassword
                // is called on its Instance.
                CommonDelegateEtherNetIP.Instance.InitializeEIPManager();
                // A wrong password and an empty one are both refused; only the password saved
                // above passes.
                Assert.False(ImportWithTypedPassword("pass-2"));
                Assert.False(ImportWithTypedPassword(string.Empty));
                Assert.True(ImportWithTypedPassword("pass-1"));
            }
            finally
            {
                ArchiveManager.DeletePasswordFile();
            }
        }

        private static bool ImportWithTypedPassword(string typed)
        {
            // Every 50 ms the Tick handler looks for a visible form with an AcceptButton. Until
            // one is open it just returns and the timer keeps polling, while
            // FuncValidateProjectPassword waits for the answer.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.AcceptButton != null);
                if (dialog == null)
                    return;
                // The timer is stopped before typing, so a later tick cannot answer another
                // dialog. Single throws unless the dialog has exactly one TextBox among its direct
                // controls.
                timer.Stop();
                dialog.Controls.OfType<TextBox>().Single().Text = typed;
                ((Button)dialog.AcceptButton).PerformClick();
            };
            timer.Start();
            // The project is named here by its file, Line1.zld, while the password was saved under
            // Line1.
            return EtherNetIPManager.Instance.FuncValidateProjectPassword("Line1.zld");
        }
    }
}
