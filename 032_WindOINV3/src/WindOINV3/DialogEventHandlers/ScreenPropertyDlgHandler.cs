using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Shows the screen properties dialog for one screen (a new one or one of the project) or for
    /// several screens at once, and on OK writes the number, title, size, back colour and the popup
    /// frame options back to the screens. The number is taken only for one screen and must be in
    /// range and not used by another screen of the same type; otherwise the dialog stays open.
    /// The created handler has shown the dialog already: callers read screenPropertyDialog.DialogResult.
    /// The new-screen and password input flags change nothing here.
    /// </summary>
    public class ScreenPropertyDlgHandler
    {
        public ScreenPropertyDialog screenPropertyDialog;

        private readonly List<IScreen> screens = new List<IScreen>();

        public string ScreenTitle { get; private set; }

        /// <summary>
        /// A handler that shows nothing (a dialog handler keeps one at hand).
        /// </summary>
        public ScreenPropertyDlgHandler()
        {
        }

        public ScreenPropertyDlgHandler(IScreen screen, bool isNewScreen, bool isPasswordInputScreen)
        {
            this.screens.Add(screen);
            this.Show();
        }

        public ScreenPropertyDlgHandler(List<ScreenPropertyComponent> screenList)
        {
            this.screens.AddRange(screenList.Cast<IScreen>());
            this.Show();
        }

        private void Show()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.ScreenPropertyDialog;
            this.screenPropertyDialog = (ScreenPropertyDialog)DialogFactory.Default.CreateDialog();
            IScreen first = this.screens.FirstOrDefault();
            if (first != null)
            {
                this.screenPropertyDialog.cmbScreenType.Items.Add(first.Type);
                this.screenPropertyDialog.cmbScreenType.SelectedIndex = 0;
                this.screenPropertyDialog.ipScreenNo.MaxValue = System.Math.Max(this.screenPropertyDialog.ipScreenNo.MaxValue, first.Number);
                this.screenPropertyDialog.ipScreenNo.Value = first.Number;
                this.screenPropertyDialog.ipScreenNo.Enabled = this.screens.Count == 1;
                this.screenPropertyDialog.txtScreenTitle.Text = first.Title;
                this.screenPropertyDialog.ipScreenWidth.Value = first.Width;
                this.screenPropertyDialog.ipScreenHeight.Value = first.Height;
                this.screenPropertyDialog.btnBackColor.SelectedColor = first.BackColor;
                this.screenPropertyDialog.chkTitleBar.Checked = first.TitleBarState;
                this.screenPropertyDialog.chkMove.Checked = first.MoveButtonState;
                this.screenPropertyDialog.chkCloseBtn.Checked = first.CloseButtonState;
                this.screenPropertyDialog.chkCloseWhileChanging.Checked = first.CloseOnChangingBaseScreen;
            }
            this.screenPropertyDialog.btnOk.Click += this.BtnOk_Click;
            this.screenPropertyDialog.ShowDialog();
        }

        private void BtnOk_Click(object sender, System.EventArgs e)
        {
            int number = (int)this.screenPropertyDialog.ipScreenNo.Value;
            string title = this.screenPropertyDialog.txtScreenTitle.Text;
            string error = null;
            if (title.Length > ScreenListConstants.TITLE_MAXIMUM_CHARACTERS)
            {
                error = ScreenListConstants.ERROR_MAXIMUM_CHARACTER;
            }
            else if (this.screens.Count == 1)
            {
                DrawScreen other = WNVScreenEntityManager.Default.GetScreen(number, this.screens[0].Type);
                if (other != null && other.GetComponent() != this.screens[0])
                {
                    error = ScreenListConstants.ERROR_SCREEN_ALREADY_EXIST;
                }
            }
            if (error != null)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString(error), XMLResourceManager.Default.GetMLString(ScreenListConstants.ERROR_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (IScreen screen in this.screens)
            {
                if (this.screens.Count == 1)
                {
                    screen.Number = number;
                }
                screen.Title = title;
                screen.Width = (int)this.screenPropertyDialog.ipScreenWidth.Value;
                screen.Height = (int)this.screenPropertyDialog.ipScreenHeight.Value;
                screen.BackColor = this.screenPropertyDialog.btnBackColor.SelectedColor;
                screen.TitleBarState = this.screenPropertyDialog.chkTitleBar.Checked;
                screen.MoveButtonState = this.screenPropertyDialog.chkMove.Checked;
                screen.CloseButtonState = this.screenPropertyDialog.chkCloseBtn.Checked;
                screen.CloseOnChangingBaseScreen = this.screenPropertyDialog.chkCloseWhileChanging.Checked;
                screen.IsModified = true;
            }
            this.ScreenTitle = title;
            this.screenPropertyDialog.DialogResult = DialogResult.OK;
        }
    }
}
