/*
 * Wraps a custom open-file dialog for picture import: it localizes the dialog's labels, loads the
 * stored from/to conversion colors and wires its events. When the selected file names change, any
 * JPEG or JPG in the selection forces color conversion off and disables its checkbox. Otherwise
 * the checkbox returns to the user's last choice and is enabled again. The checkbox handler writes
 * the import setting and enables or disables the color controls, and the isUserChecked flag keeps
 * these programmatic changes from being recorded as the user's choice.
 */
#region Namespace references

using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using WindLDR.Globals.ResourceManagement;

using DialogManager = WindOINV3.DialogManager;
using WindLDR;
using System.IO;
using WindOINV3.ProjectDB;
#endregion

namespace WindOINV3.PictureManager.Handlers
{
    internal class CustomOpenFileDlgHandler
    {
        #region Public Members

        /// <summary>
        /// Created in the constructor before Init runs, because every step of Init reads or wires
        /// controls on this dialog.
        /// </summary>
        public DialogManager.CustomOpenFileDialog customOpenFileDilaog;

        /// <summary>
        /// Current "from" color: seeded from configuration in Init, replaced whenever the user
        /// confirms a color dialog, and used as that dialog's starting color.
        /// </summary>
        private Color colorDefaultColor;
        /// <summary>
        /// Set to false only while FileChanged changes the checkbox, so that the CheckedChanged
        /// handler leaves originalColorConversionState untouched.
        /// </summary>
        private bool isUserChecked = true;
        /// <summary>
        /// The last checkbox state the user chose, restored when a selection contains no JPEG file.
        /// </summary>
        private bool originalColorConversionState = true;

        #endregion

        #region Constructor

        public CustomOpenFileDlgHandler()
        {
            this.customOpenFileDilaog = new DialogManager.CustomOpenFileDialog();
            Init();
        }

        #endregion

        #region Private Methods

        private void Init()
        {
            //set control text
            SetControlText();

            Color colorOriginalNew = new Color();
            Color color = new Color();

            // The first ref argument receives the color shown in the "to" picker and the second
            // the color painted on the "from" button.
            ConfigurationDataBase.Default.GetPictureManagerToAndFromButtonColor(ref colorOriginalNew, ref color);
            SetFromButtonImage(this.customOpenFileDilaog.btnFrom, color);
            this.customOpenFileDilaog.clrpkrTo.SelectedColor = colorOriginalNew;
            this.colorDefaultColor = color;

            //subscribe custom events 
            SubscribeEvents();
            //set control state
            EnableDisableControls(customOpenFileDilaog.chkColorConversion.Checked);

            // Only chkColorConversion, btnFrom and the file-name event have handlers, so setting
            // the dithering checkbox here runs no handler of this class.
            this.customOpenFileDilaog.chkApplyDithering.Checked = Properties.PictureManager.Default.ImportDithering;
        }

        public void setDlgName(string name)
        {
            this.customOpenFileDilaog.FileDlgCaption = name;
        }

        private void SetControlText()
        {
            this.customOpenFileDilaog.chkApplyDithering.Text =
                XMLResourceManager.Default.GetMLString("WNV_PM_APPLY_DITHERING_50");

            this.customOpenFileDilaog.chkColorConversion.Text =
                XMLResourceManager.Default.GetMLString("WNV_PM_COLOR_CONVERSION_50");

            this.customOpenFileDilaog.lblFrom.Text = XMLResourceManager.Default.GetMLString("WNV_PM_FROM_50");
            this.customOpenFileDilaog.lblTo.Text = XMLResourceManager.Default.GetMLString("WNV_PM_TO_50");
        }

        /// <summary>
        /// Disable/Enable the controls 
        /// </summary>
        /// <param name="status"> status of the control</param>
        private void EnableDisableControls(bool status)
        {
            customOpenFileDilaog.lblFrom.Enabled = status;
            customOpenFileDilaog.lblTo.Enabled = status;
            customOpenFileDilaog.btnFrom.Enabled = status;
            customOpenFileDilaog.clrpkrTo.Enabled = status;
        }

        private void SubscribeEvents()
        {
            customOpenFileDilaog.chkColorConversion.CheckedChanged += this.chkColorConversion_CheckedChanged;
            customOpenFileDilaog.btnFrom.Click += this.btnFrom_Click;
            this.customOpenFileDilaog.EventFileNameChanged += this.FileChanged;
        }

        /// <summary>
        /// Handler for File Name Changed Event.
        /// </summary>
        /// <param name="sender">File Dialog</param>
        /// <param name="filePath">File Name Path</param>
        private void FileChanged(IWin32Window sender, string filePath)
        {
            // The dialog reports a multi-selection as quoted names, e.g. "a.jpg" "b.png" splits
            // into "", a.jpg, " ", b.png, "", and only the blank pieces are dropped. A single
            // unquoted name yields one entry.
            var fileNames = filePath.Split('"').Where(fileName => !String.IsNullOrEmpty(fileName.Trim())).ToList();
            this.isUserChecked = false;
            if (fileNames.Any(fileName =>
            {
                // Upper-casing makes ".jpg" and ".Jpeg" match, while a name without an extension
                // gives an empty string that matches neither.
                var fileExtension = string.IsNullOrEmpty(Path.GetExtension(fileName))
                            ? string.Empty
                            : Path.GetExtension(fileName).ToUpperInvariant();
                return (".JPEG" == fileExtension || ".JPG" == fileExtension);
            }))
            {
                // If this changes the state, it raises CheckedChanged, which stores false in the
                // import setting and disables the color controls while still keeping the
                // remembered user choice.
                this.customOpenFileDilaog.chkColorConversion.Checked = false;
                this.customOpenFileDilaog.chkColorConversion.Enabled = false;
            }
            else
            {
                this.customOpenFileDilaog.chkColorConversion.Checked = originalColorConversionState;
                this.customOpenFileDilaog.chkColorConversion.Enabled = true;
            }
            // Restored so that later clicks by the user are again recorded as their choice.
            this.isUserChecked = true;

        }

        #endregion

        #region Events

        /// <summary>
        /// transparent button clicked
        /// </summary>
        /// <param name="sender">event sender object</param>
        /// <param name="e">event argument</param>
        private void btnFrom_Click(object sender, EventArgs e)
        {
            using (System.Windows.Forms.ColorDialog colorDialog = new ColorDialog())
            {
                colorDialog.Color = this.colorDefaultColor;

                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // The cast holds because this handler is subscribed only to btnFrom, which is
                    // passed to SetFromButtonImage in Init as a ButtonX.
                    SetFromButtonImage((DevComponents.DotNetBar.ButtonX)sender, colorDialog.Color);
                    this.colorDefaultColor = colorDialog.Color;
                }
            }
        }

        /// <summary>
        /// Sets the back color and an image of the button's current size filled with a gradient
        /// whose start and end are both the given color, so the button shows one flat color.
        /// </summary>
        static void SetFromButtonImage(DevComponents.DotNetBar.ButtonX btn, Color color)
        {
            //setting button default color
            btn.BackColor = color;

            //setting button gradientbrush colur
            Bitmap backgroundImage = new Bitmap(btn.Width, btn.Height);
            using (Graphics graphics = Graphics.FromImage(backgroundImage))
            {
                Rectangle rectangle = new Rectangle(0, 0, backgroundImage.Width, backgroundImage.Height);
                using (LinearGradientBrush gradientBrush = new LinearGradientBrush(Rectangle.Round(rectangle), color, color, LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(gradientBrush, rectangle);
                }
            }

            btn.Image = backgroundImage;
        }

        private void chkColorConversion_CheckedChanged(object sender, EventArgs e)
        {
            // The import setting always mirrors the checkbox, whether the user or FileChanged
            // changed it.
            if (customOpenFileDilaog.chkColorConversion.Checked)
            {
                Properties.PictureManager.Default.ImportTransparentConversion = true;
            }
            else
            {
                Properties.PictureManager.Default.ImportTransparentConversion = false;
            }

            EnableDisableControls(((CheckBox)sender).Checked);
            // Example: a JPEG selection unchecks the box while isUserChecked is false, so the
            // stored choice stays true and is restored when a PNG is selected next.
            this.originalColorConversionState = (this.isUserChecked) ? ((CheckBox)sender).Checked : this.originalColorConversionState;
        }

        #endregion
    }
}
