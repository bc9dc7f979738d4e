/*
 * A fixed, topmost message form with a "do not show again" checkbox and an OK button: its strings
 * are localised when it loads, and pressing OK saves the checkbox state to a preferences INI file
 * before closing with an OK result.
 */
using System;
using System.Windows.Forms;
using WindOINV3.ProjectDB;
using WindLDR.Globals.ResourceManagement;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

namespace WindOINV3.DialogManager
{
    public partial class VideoDisplaySizeWarningDialog : Form
    {
        public VideoDisplaySizeWarningDialog()
        {
            this.InitializeComponent();
        }

        private void VideoDisplaySizeWarningDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // If localisation fails, the error is logged and the form still shows its designer
                // text.
                MultiLanguage.Default.UpdateStrings(this);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Stores 1 when the box is checked and 0 otherwise, then reloads that file's
                // settings.
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "DontShowVideoDisplaySizeWarning", Convert.ToInt16(chkText.Checked));
                ConfigurationDataBase.Default.RefreshIniForSimulatorSettings("NV4PREFERENCES.INI");

                // Reached only when both INI calls succeed; otherwise the catch logs the error and
                // the dialog stays open.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
    }
}
