using System.Windows.Forms;
using WindOINV3.Common.Factory;
using Xunit;

namespace WindLDR.Tests
{
    public class DialogResourcesTests
    {
        // The panel editor's handlers have the factory create their dialogs by name, and each
        // dialog's InitializeComponent loads the resources embedded under its full class name
        // (the book dialog also its part's Properties.Resources); one that is not there
        // throws MissingManifestResourceException.
        [Fact]
        public void DialogsFromTheFactory_LoadTheirResources()
        {
            WindOINV3.CDC.Helper.HelpBtnClicked = (sender, e) => { };
            foreach (WNVOI3Dialogs type in new[] { WNVOI3Dialogs.ProjectSettingDialog, WNVOI3Dialogs.IPAddressMgrDialog,
                WNVOI3Dialogs.DataLogIndividualSettingsDialog, WNVOI3Dialogs.ReceipeSettingDialog, WNVOI3Dialogs.BookDialog })
            {
                DialogFactory.Default.DialogType = type;
                using (Form dialog = DialogFactory.Default.CreateDialog())
                {
                    Assert.Equal("WindOINV3.DialogManager." + type, dialog.GetType().FullName);
                }
            }
        }
    }
}
