/*
 * Opens a modal keypad properties dialog for one shape component. The constructor clones the
 * component's CDC into a local copy, builds the dialog through the shared factory, wires its two
 * buttons, fills the fields and shows the dialog. OK copies the colours into the local copy and
 * into each key of a group. It then applies the new start and end points to the component, the
 * copy and any selected drawn group, and swaps the copy in. Cancel only closes the dialog.
 */
using System;
using System.Windows.Forms;

using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This class handles the Keypad Properties dialog: it edits the keypad's position, size and
    /// colours on a copy of its CDC, which replaces the component's CDC on OK.
    /// </summary>
    public class KeypadPropertiesDlgHandler
    {
        #region member_variables
        private ShapeComponent selectedComponent;
        /// <summary>
        /// Only this copy is edited while the dialog is open, so the component's own CDC stays as
        /// it was until OK assigns the copy to it.
        /// </summary>
        private PartDataCDC partDataCDCLocalCopy;
        private KeypadPropertiesDialog keypadPropertiesDialog;
        #endregion

        #region constructor
        public KeypadPropertiesDlgHandler(IComponent component)
        {
            // The component must be a ShapeComponent, or this cast throws before the dialog is
            // created.
            selectedComponent = (ShapeComponent)component;
            partDataCDCLocalCopy = (PartDataCDC)selectedComponent.partDataCDC.Clone();
            Init();
        }
        #endregion

        #region private_methods
        private void Init()
        {
            // Cleared on the live CDC, so after Cancel the component keeps a CDC with the flag
            // false. Only OK swaps in the copy with the flag set.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            DialogFactory.Default.DialogType = WNVOI3Dialogs.KeypadPropertiesDialog;
            keypadPropertiesDialog = (KeypadPropertiesDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(keypadPropertiesDialog);
            keypadPropertiesDialog.btnOk.Click += btnOk_Click;
            keypadPropertiesDialog.btnCancel.Click += btnCancel_Click;
            LoadDialogInformation();
            // Modal: the constructor returns after the dialog has closed.
            keypadPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Sizes count both edge pixels, as in the other part dialogs.
        /// </summary>
        private void LoadDialogInformation()
        {
            Component drawComponent = (Component)selectedComponent;
            keypadPropertiesDialog.ipCordX.Value = drawComponent.StartPoint.X;
            keypadPropertiesDialog.ipCordY.Value = drawComponent.StartPoint.Y;
            // With StartPoint.X 10 and EndPoint.X 59 the width shown is 59 - 10 + 1 = 50.
            keypadPropertiesDialog.ipSizeW.Value = drawComponent.EndPoint.X - drawComponent.StartPoint.X + 1;
            keypadPropertiesDialog.ipSizeH.Value = drawComponent.EndPoint.Y - drawComponent.StartPoint.Y + 1;
            keypadPropertiesDialog.btnForegrndColor.SelectedColor = partDataCDCLocalCopy.OffOrFlangeForeColor;
            keypadPropertiesDialog.btnBackgrndColor.SelectedColor = partDataCDCLocalCopy.OffOrFlangeBackColor;
        }
        #endregion

        #region event_handlers
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                partDataCDCLocalCopy.OffOrFlangeForeColor = keypadPropertiesDialog.btnForegrndColor.SelectedColor;
                partDataCDCLocalCopy.OffOrFlangeBackColor = keypadPropertiesDialog.btnBackgrndColor.SelectedColor;
                // The keys draw these colours and keep them (a key pad is saved as its keys).
                if (selectedComponent is GroupComponent)
                {
                    // The keys' own CDCs are written directly, not through copies. Every child is
                    // cast to ShapeComponent.
                    foreach (IComponent key in ((GroupComponent)selectedComponent).ComponentList)
                    {
                        ((ShapeComponent)key).partDataCDC.OffOrFlangeForeColor = partDataCDCLocalCopy.OffOrFlangeForeColor;
                        ((ShapeComponent)key).partDataCDC.OffOrFlangeBackColor = partDataCDCLocalCopy.OffOrFlangeBackColor;
                    }
                }
                // Position and size move and resize the key pad and its keys, as the selector switch's view tab does.
                System.Drawing.Point ptStart = new System.Drawing.Point(keypadPropertiesDialog.ipCordX.Value, keypadPropertiesDialog.ipCordY.Value);
                // Reverses the load formula. X 10 and width 50 give an end X of 10 + 50 - 1 = 59.
                System.Drawing.Point ptEnd = new System.Drawing.Point(ptStart.X + keypadPropertiesDialog.ipSizeW.Value - 1, ptStart.Y + keypadPropertiesDialog.ipSizeH.Value - 1);
                selectedComponent.StartPoint = ptStart;
                selectedComponent.EndPoint = ptEnd;
                partDataCDCLocalCopy.ptStart = ptStart;
                partDataCDCLocalCopy.ptEnd = ptEnd;
                // The drawn snap rectangle is updated only when the active screen's selected
                // entity is a DrawGroupComponent. Otherwise only the data objects receive the new
                // points.
                if (WNVManager.Default.ActiveScreen.SelectedEntity is Drawing.DrawObjects.DrawGroupComponent)
                {
                    ((Drawing.DrawObjects.DrawGroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity).UpdateSnapRectangle(ptStart, ptEnd);
                    ((Drawing.DrawObjects.DrawGroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity).ResizeEntity(ptEnd);
                }
                partDataCDCLocalCopy.IsOkButtonClickedOnDialog = true;
                // The flag is set on the copy before the swap, so the component's CDC reports OK
                // once it is replaced.
                selectedComponent.partDataCDC = partDataCDCLocalCopy;
                keypadPropertiesDialog.DialogResult = DialogResult.OK;
                keypadPropertiesDialog.Close();
            }
            catch (Exception ex)
            {
                // An exception is only logged. The dialog stays open, and changes already made to
                // the keys or points remain.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back, so the component keeps its original CDC and points.
            keypadPropertiesDialog.DialogResult = DialogResult.Cancel;
            keypadPropertiesDialog.Close();
        }
        #endregion
    }
}
