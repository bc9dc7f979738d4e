









/*
 * Runs a modal picture-property dialog for one picture component and writes the accepted values
 * back to that component. The constructor clones the component's bitmap data and copies its layer
 * order, builds the dialog, wires its events, fills the inputs, and then blocks in ShowDialog
 * until the dialog closes. While it is open, the blink checkbox, front-layer checkbox and picture
 * browser change only the local copy and the layerOrder field. Preview applies the edits to a
 * clone of the component and refreshes the active screen. OK validates the inputs and applies them
 * to the real component, while Cancel closes the dialog without calling SetDialogInformation on
 * it.
 */
using System;
using System.Windows.Forms;
using DevComponents.Editors;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindOINV3.Data.DataObjects.Screen;
using ResourceManagement = WindLDR.Globals.ResourceManagement;
using WindOINV3.PictureManager;

namespace WindOINV3.DialogEventHandlers
{
    using PictureManager = WindOINV3.PictureManager.PictureManager;
    public class BitMapDlgHandler
    {
        #region Instance Variable
        /// <summary>
        /// The component being edited; OK writes the dialog's values into it through
        /// SetDialogInformation.
        /// </summary>
        private PictureComponent selectedComponent;
        private Size sizeActiveScreen;
        private PicturePropertyDialog picturePropertyDialog;
        /// <summary>
        /// Working clone of the component's bitmap data; edits collect here so the component's own
        /// copy changes only when SetDialogInformation copies them over.
        /// </summary>
        private PDBitmapCDC pDBitmapCDC_LocalCopy;
        /// <summary>
        /// Pending layer order, seeded from the component and flipped by the front-layer checkbox;
        /// it reaches the component only in SetDialogInformation.
        /// </summary>
        private LayerOrderFrontBack layerOrder;
        #endregion

        #region Private Methods
        /// <summary>
        /// DialogResult is set to OK only in btnOK_Click, so after the constructor returns this
        /// property shows whether the edits were applied.
        /// </summary>
        public PicturePropertyDialog PicturePropertyDialog
        {
            get
            {
                return picturePropertyDialog;
            }
            set
            {
                picturePropertyDialog = value;
            }

        }
        /// <summary>
        /// The constructor does not return until the user closes the dialog, because Init ends with
        /// ShowDialog.
        /// </summary>
        public BitMapDlgHandler(IComponent component)
        {
            selectedComponent = (PictureComponent)component;
            layerOrder = selectedComponent.LayerOrder;
            // A clone is edited so that Cancel leaves the component's bitmap data as it was.
            pDBitmapCDC_LocalCopy = (PDBitmapCDC)selectedComponent.PDBitmapCDC.Clone();
            Init();
        }

        private void SubscribeEvents()
        {
            picturePropertyDialog.btnBrowse.Click += new EventHandler(btnBrowse_Click);
            picturePropertyDialog.btnOK.Click += new EventHandler(btnOK_Click);
            picturePropertyDialog.chkBlink.CheckedChanged += new EventHandler(chkBlink_CheckedChanged);
            picturePropertyDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            picturePropertyDialog.btnPreview.Click += new EventHandler(btnPreview_Click);
            picturePropertyDialog.frontLayer.CheckedChanged += new EventHandler(frontLayer_CheckChanged);
            picturePropertyDialog.intInputCoordinateX.Leave += new EventHandler(ipPoint_Leave);
            picturePropertyDialog.intInputCoordinateY.Leave += new EventHandler(ipPoint_Leave);
            picturePropertyDialog.intInputSizeW.Leave += new EventHandler(ipPoint_Leave);
            picturePropertyDialog.intInputSizeH.Leave += new EventHandler(ipPoint_Leave);
            // When the dialog is first shown, focus moves to OK.
            picturePropertyDialog.Shown += new EventHandler(PicturePropertyDlg);
        }

        protected void ipPoint_Leave(object sender, System.EventArgs e)
        {
            IntegerInput integerInput = sender as IntegerInput;
            // A field left empty gets its MinValue: 0 for the coordinates and 1 for the sizes, as
            // set in SetProperRanges.
            if (string.IsNullOrEmpty(integerInput.Text))
            {
                integerInput.Value = integerInput.MinValue;
            }
        }
        private void PicturePropertyDlg(object sender, EventArgs e)
        {
            picturePropertyDialog.btnOK.Focus();
        }
        private void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PicturePropertyDialog;
            picturePropertyDialog = DialogFactory.Default.CreateDialog() as PicturePropertyDialog;
            ResourceManagement.MultiLanguage.Default.UpdateStrings(picturePropertyDialog);
            // Handlers are attached before the checkboxes are set below. Setting them may fire
            // chkBlink_CheckedChanged or frontLayer_CheckChanged, which store back the same state
            // they were given.
            SubscribeEvents();
            SetProperRanges();
            if (pDBitmapCDC_LocalCopy.CheckBlink == eCheckState.E_CHECKED)
            {
                picturePropertyDialog.chkBlink.Checked = true;

            }
            else
            {
                picturePropertyDialog.chkBlink.Checked = false;
            }
            picturePropertyDialog.frontLayer.Checked = (layerOrder == LayerOrderFrontBack.FRONT_LAYER) ? true : false;
            // Blocks here as a modal dialog; every later change comes from the event handlers.
            this.picturePropertyDialog.ShowDialog();

        }
        /// <summary>
        /// Sets the limits before the values, so each value is checked against the new range. Sizes
        /// may go up to one more than the base screen size.
        /// </summary>
        private void SetProperRanges()
        {
            Size sizeBaseScreen = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
            picturePropertyDialog.intInputSizeW.MinValue = 1;
            picturePropertyDialog.intInputSizeW.MaxValue = sizeBaseScreen.Width + 1;
            picturePropertyDialog.intInputSizeH.MinValue = 1;
            picturePropertyDialog.intInputSizeH.MaxValue = sizeBaseScreen.Height + 1;
            picturePropertyDialog.intInputCoordinateX.MinValue = 0;
            // The coordinate limits are far wider than the screen; Validate checks the position
            // against the screen size and the chosen size.
            picturePropertyDialog.intInputCoordinateX.MaxValue = 32767;
            picturePropertyDialog.intInputCoordinateY.MinValue = 0;
            picturePropertyDialog.intInputCoordinateY.MaxValue = 32767;
            picturePropertyDialog.intInputCoordinateX.Value = pDBitmapCDC_LocalCopy.ptStart.X;
            picturePropertyDialog.intInputCoordinateY.Value = pDBitmapCDC_LocalCopy.ptStart.Y;
            // Size is counted including both end points. For example, start Y 10 and end Y 109
            // give a height of 100.
            picturePropertyDialog.intInputSizeH.Value = selectedComponent.EndPoint.Y - selectedComponent.StartPoint.Y + 1;
            picturePropertyDialog.intInputSizeW.Value = selectedComponent.EndPoint.X - selectedComponent.StartPoint.X + 1;

        }
        /// <summary>
        /// Turns position and size into inclusive end points. For example, X 10 and width 100 give
        /// end X 109, and width is derived back as 109 - 10 + 1 = 100. Both the local copy and the
        /// target's own bitmap data get the same points.
        /// </summary>
        public void SetDialogInformation(PictureComponent componentToUpdate)
        {
            pDBitmapCDC_LocalCopy.ptStart = new Point(picturePropertyDialog.intInputCoordinateX.Value, picturePropertyDialog.intInputCoordinateY.Value);
            pDBitmapCDC_LocalCopy.ptEnd = new Point((picturePropertyDialog.intInputCoordinateX.Value + picturePropertyDialog.intInputSizeW.Value - 1), (picturePropertyDialog.intInputCoordinateY.Value + picturePropertyDialog.intInputSizeH.Value - 1));
            componentToUpdate.StartPoint = new Point(pDBitmapCDC_LocalCopy.ptStart.X, pDBitmapCDC_LocalCopy.ptStart.Y);
            componentToUpdate.EndPoint = new Point(pDBitmapCDC_LocalCopy.ptEnd.X, pDBitmapCDC_LocalCopy.ptEnd.Y);
            componentToUpdate.Width = (pDBitmapCDC_LocalCopy.ptEnd.X - pDBitmapCDC_LocalCopy.ptStart.X + 1);
            componentToUpdate.Height = (pDBitmapCDC_LocalCopy.ptEnd.Y - pDBitmapCDC_LocalCopy.ptStart.Y + 1);
            componentToUpdate.PDBitmapCDC.Is_Modified = true;
            componentToUpdate.PDBitmapCDC.ptStart = new Point(picturePropertyDialog.intInputCoordinateX.Value, picturePropertyDialog.intInputCoordinateY.Value);
            componentToUpdate.PDBitmapCDC.ptEnd = new Point((picturePropertyDialog.intInputCoordinateX.Value + picturePropertyDialog.intInputSizeW.Value - 1), (picturePropertyDialog.intInputCoordinateY.Value + picturePropertyDialog.intInputSizeH.Value - 1));
            // The old picture is unregistered and the new one registered only when the picture ID
            // differs. If the IDs already match, no registration takes place.
            if (componentToUpdate.PDBitmapCDC.PictureID != pDBitmapCDC_LocalCopy.PictureID)
            {
                PictureManager.Default.UnRegisterPicture(componentToUpdate.PDBitmapCDC, (ushort)componentToUpdate.PDBitmapCDC.PictureID, false, "");
                PictureManager.Default.RegisterPicture(pDBitmapCDC_LocalCopy, (ushort)pDBitmapCDC_LocalCopy.PictureID);
            }
            // These copies run whether or not the ID changed, so blink, name and path always
            // follow the local copy.
            componentToUpdate.PDBitmapCDC.PictureID = pDBitmapCDC_LocalCopy.PictureID;
            componentToUpdate.PDBitmapCDC.CheckBlink = pDBitmapCDC_LocalCopy.CheckBlink;
            componentToUpdate.PDBitmapCDC.PictureName = pDBitmapCDC_LocalCopy.PictureName;
            componentToUpdate.PDBitmapCDC.OffPictureLibPath = pDBitmapCDC_LocalCopy.OffPictureLibPath;
            componentToUpdate.LayerOrder = layerOrder;
        }
        /// <summary>
        /// If no size is found for the ID, both size inputs keep their current values.
        /// </summary>
        protected void SetWidthAndHeightInNumericUpDown(ushort pictureID)
        {
            Size pictureSize;
            if (PictureManager.Default.TryGetPictureSize(pictureID, out pictureSize))
            {
                picturePropertyDialog.intInputSizeW.Value = pictureSize.Width;
                picturePropertyDialog.intInputSizeH.Value = pictureSize.Height;
            }
        }
        /// <summary>
        /// Checks X and then Y, and shows at most one message per call. Answering Yes to the
        /// warning keeps the result true, so the out-of-range value is accepted. Only No returns
        /// false and moves focus to the bad field.
        /// </summary>
        private bool Validate()
        {
            Size sizeBaseScreen = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
            // The largest start point still leaves the chosen size inside the base screen count.
            // For example, a screen width of 800 and a width of 100 give a maximum X of 701.
            int maxAllowedCorrdianteX = sizeBaseScreen.Width - picturePropertyDialog.intInputSizeW.Value + 1;
            int maxAllowedCorrdianteY = sizeBaseScreen.Height - picturePropertyDialog.intInputSizeH.Value + 1;

            bool returnValue = true;

            if (string.IsNullOrEmpty(picturePropertyDialog.intInputCoordinateX.Text) ||
                                                        picturePropertyDialog.intInputCoordinateX.Value > maxAllowedCorrdianteX || picturePropertyDialog.intInputCoordinateX.Value < 0)
            {
                // The message is built from the field label, the field's MinValue and the computed
                // maximum.
                if (MessageBox.Show(string.Format(ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"), ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_X_50"),
                            picturePropertyDialog.intInputCoordinateX.MinValue, maxAllowedCorrdianteX), ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PICPROPERTY_DIALOG_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    picturePropertyDialog.intInputCoordinateX.Focus();
                    returnValue = false;
                }

            }
            else if (string.IsNullOrEmpty(picturePropertyDialog.intInputCoordinateY.Text) || picturePropertyDialog.intInputCoordinateY.Value > maxAllowedCorrdianteY || picturePropertyDialog.intInputCoordinateY.Value < 0)
            {
                if (MessageBox.Show(string.Format(ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"), ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_Y_50"),
                            picturePropertyDialog.intInputCoordinateY.MinValue, maxAllowedCorrdianteY), ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PICPROPERTY_DIALOG_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    picturePropertyDialog.intInputCoordinateY.Focus();
                    returnValue = false;
                }

            }
            return returnValue;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Preview works on a clone, so the edited component's position and size are not set here.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (Validate())
            {
                IComponent tempcomponent = (PictureComponent)selectedComponent.Clone();
                SetDialogInformation((PictureComponent)tempcomponent);
                // The preview registered this picture; OK must not register it again.
                selectedComponent.PDBitmapCDC.PictureID = pDBitmapCDC_LocalCopy.PictureID;
                ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).UpdateComponent(tempcomponent);
                // Tells screen observers to redraw so the previewed clone becomes visible.
                WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);
            }
        }
        /// <summary>
        /// Closing here skips SetDialogInformation, so the local copy and pending layer order are
        /// discarded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            picturePropertyDialog.Close();
        }
        private void chkBlink_CheckedChanged(object sender, EventArgs e)
        {
            // Only the local copy changes; the component gets the blink state in
            // SetDialogInformation.
            pDBitmapCDC_LocalCopy.CheckBlink = picturePropertyDialog.chkBlink.Checked == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

        }
        /// <summary>
        /// If validation fails, the dialog stays open so the user can correct the field that
        /// received focus.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Validate())
            {
                SetDialogInformation(selectedComponent);
                // DialogResult is set before Close so that ShowDialog returns OK.
                picturePropertyDialog.DialogResult = DialogResult.OK;
                picturePropertyDialog.Close();
            }
        }
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Preselects the current picture in the browser.
            PictureManager.Default.PictureBrowserCDC.SelectedPictureID = (ushort)pDBitmapCDC_LocalCopy.PictureID;
            // Nothing changes unless the browser returns OK and a different picture was chosen, so
            // picking the same picture keeps the user's size inputs.
            if (PictureManager.Default.InvokePictureManagerDlg(true, false, (ushort)pDBitmapCDC_LocalCopy.PictureID) == DialogResult.OK && PictureManager.Default.PictureBrowserCDC.SelectedPictureID != pDBitmapCDC_LocalCopy.PictureID)
            {
                // initializing the bitmap varibles
                pDBitmapCDC_LocalCopy.PictureID = PictureManager.Default.PictureBrowserCDC.SelectedPictureID;
                pDBitmapCDC_LocalCopy.PictureName = PictureManager.Default.PictureBrowserCDC.SelectedPictureName;
                // The size inputs are replaced with the new picture's own size, while the
                // coordinates stay as entered.
                SetWidthAndHeightInNumericUpDown(PictureManager.Default.PictureBrowserCDC.SelectedPictureID);
            }
        }
        /// <summary>
        /// Only the pending layerOrder field changes; SetDialogInformation copies it to the
        /// component.
        /// </summary>
        private void frontLayer_CheckChanged(object sender, System.EventArgs e)
        {
            if (picturePropertyDialog.frontLayer.Checked)
                layerOrder = LayerOrderFrontBack.FRONT_LAYER;
            else
                layerOrder = LayerOrderFrontBack.BACK_LAYER;
        }
        #endregion

    }
}
