/*
 * Runs a modal dialog for editing one fill component's paint point, foreground and background
 * colours and fill pattern. The constructor stores the component, and Init builds the dialog, sets
 * up its inputs, loads the component's values and then blocks in ShowDialog. Preview and OK both
 * copy the dialog values into a clone and check the point against the base screen size before
 * acting. Preview hands the clone to the active screen, while OK re-registers the fill point on
 * the active screen, writes the dialog values into the real component and notifies observers.
 * Cancel closes the dialog without writing dialog values into the component.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using System.Drawing;
using WindOINV3.ConfigurationManager;
using WindLDR.Globals.Enums;

namespace WindOINV3.DialogEventHandlers
{
    public class PaintDrawingShapesPropertiesDlgHandler
    {
        #region PROPERTIES

        System.Drawing.Point selectionPoint;
        public System.Drawing.Point SelectionPoint
        {
            get
            {
                return selectionPoint;
            }
            set
            {
                selectionPoint = value;
            }
        }

        Color backgroundColor;
        public Color BackgroundColor
        {
            get
            {
                return backgroundColor;
            }
            set
            {
                backgroundColor = value;
            }
        }

        Color foregroundColor;
        public Color ForegroundColor
        {
            get
            {
                return foregroundColor;
            }
            set
            {
                foregroundColor = value;
            }
        }

        WindOINV3.CDC.ePattern selectedPattern;
        public WindOINV3.CDC.ePattern SelectedPattern
        {
            get
            {
                return selectedPattern;
            }
            set
            {
                selectedPattern = value;
            }
        }

        /// <summary>
        /// The component being edited. Only OK writes dialog values into it; Preview and validation
        /// work on clones made from it.
        /// </summary>
        FillComponent fillComponent;
        PaintDrawingShapesPropertiesDialog paintShapeDialog;
        public PaintDrawingShapesPropertiesDialog PaintShapeDialog
        {
            get { return paintShapeDialog; }
            set { paintShapeDialog = value; }
        }
        #endregion
        
        /// <summary>
        /// All editing happens inside this call, because Init ends with the modal ShowDialog. The
        /// constructor returns only after OK or Cancel has closed the dialog.
        /// </summary>
        public PaintDrawingShapesPropertiesDlgHandler(FillComponent component)
        {
            fillComponent = component;
            Init();
        }

        private void Init()
        {
            // The factory is driven by its shared DialogType property, so the type must be set
            // right before CreateDialog. The cast relies on the factory returning the dialog type
            // that was just selected.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PaintDrawingShapesPropertiesDialog;
            paintShapeDialog = (PaintDrawingShapesPropertiesDialog)DialogFactory.Default.CreateDialog();
            // Input ranges are set before LoadDialogInformation writes the component's point into
            // the coordinate inputs.
            SetMinValuesForIntegerInputs();
            SetMaxValuesForIntegerInputs();
            SetTitle();
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(paintShapeDialog);
            SubscribeEvents();
            LoadDialogInformation();
            // This blocks until a button handler sets DialogResult and closes the form. The event
            // subscriptions above must therefore already be in place.
            paintShapeDialog.ShowDialog();
        }

        /// <summary>
        /// Both coordinate inputs share this handler. If a box is left empty, its Value is reset to
        /// its MinValue, which is 0 from SetMinValuesForIntegerInputs, so later reads of Value get
        /// a number rather than a blank.
        /// </summary>
        protected void ipPoint_Leave(object sender, System.EventArgs e)
        {
            DevComponents.Editors.IntegerInput ipPoint = sender as DevComponents.Editors.IntegerInput;
            if (string.IsNullOrEmpty(ipPoint.Text))
            {
                ipPoint.Value = ipPoint.MinValue;
            }
        }

        public void SetMinValuesForIntegerInputs()
        {
            paintShapeDialog.ipCordX.MinValue = 0;
            paintShapeDialog.ipCordY.MinValue = 0;
        }

        public void SetMaxValuesForIntegerInputs()
        {
            // This cap does not depend on the screen. The actual upper bound is the base screen
            // width and height, which ValidateSize checks when Preview or OK is pressed.
            paintShapeDialog.ipCordX.MaxValue = 32767;
            paintShapeDialog.ipCordY.MaxValue = 32767;            
        }

        private void SetTitle()
        {
            paintShapeDialog.Text = XMLResourceManager.Default.GetMLString("WNV_PAINT_PROPERTIES_50");
        }

        public void LoadDialogInformation()
        {
            paintShapeDialog.ipCordX.Value = fillComponent.SelectedPaintPoint.X;
            paintShapeDialog.ipCordY.Value = fillComponent.SelectedPaintPoint.Y;
            paintShapeDialog.foregroundColorPicker.SelectedColor = fillComponent.FillForegroundColor;
            // The picker's text shows the colour label looked up from the selected RGB value. The
            // text colour chosen below is keyed on that label, not on the RGB value itself.
            paintShapeDialog.foregroundColorPicker.Text = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryColorLabelFromRGB(paintShapeDialog.foregroundColorPicker.SelectedColor);
            
            paintShapeDialog.backgroundColorPicker.SelectedColor = fillComponent.FillBackgroundColor;
            paintShapeDialog.backgroundColorPicker.Text = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryColorLabelFromRGB(paintShapeDialog.backgroundColorPicker.SelectedColor);

            // Labels that exactly equal "010" to "014" or "255" get black text, and every other
            // label gets white. For example, "012" gives Black, while "10" gives White because
            // this is a string comparison.
            if (paintShapeDialog.foregroundColorPicker.Text == "010" ||
                    paintShapeDialog.foregroundColorPicker.Text == "011" ||
                    paintShapeDialog.foregroundColorPicker.Text == "012" ||
                    paintShapeDialog.foregroundColorPicker.Text == "013" ||
                    paintShapeDialog.foregroundColorPicker.Text == "014" ||
                    paintShapeDialog.foregroundColorPicker.Text == "255")
            {
                paintShapeDialog.foregroundColorPicker.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                paintShapeDialog.foregroundColorPicker.ForeColor = System.Drawing.Color.White;
            }

            // The same label rule is applied to the background picker.
            if (paintShapeDialog.backgroundColorPicker.Text == "010" ||
                    paintShapeDialog.backgroundColorPicker.Text == "011" ||
                    paintShapeDialog.backgroundColorPicker.Text == "012" ||
                    paintShapeDialog.backgroundColorPicker.Text == "013" ||
                    paintShapeDialog.backgroundColorPicker.Text == "014" ||
                    paintShapeDialog.backgroundColorPicker.Text == "255")
            {
                paintShapeDialog.backgroundColorPicker.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                paintShapeDialog.backgroundColorPicker.ForeColor = System.Drawing.Color.White;
            }

            // Only the picker shows SOLID for a component without a pattern; the live component
            // keeps its pattern until OK.
            WindOINV3.CDC.ePattern pattern = fillComponent.SelectedFillPattern;
            if (pattern == WindOINV3.CDC.ePattern.E_NONE) //if the component has no pattern, then we need to load a default pattern from the dialog
            {
                pattern = WindOINV3.CDC.ePattern.E_FORE100;
            }

            paintShapeDialog.patternPicker.SelectedPattern = pattern;
            // The pattern picker is also given the component type, together with the pattern that
            // may have been substituted above.
            paintShapeDialog.patternPicker.SelectedComponent = fillComponent.ComponentType;
        }

        private void SubscribeEvents()
        {
            paintShapeDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            paintShapeDialog.btnOK.Click += new EventHandler(btnOK_Click);
            paintShapeDialog.btnPreview.Click += new EventHandler(btnPreview_Click);
            paintShapeDialog.ipCordX.Leave += new EventHandler(ipPoint_Leave);
            paintShapeDialog.ipCordY.Leave += new EventHandler(ipPoint_Leave);

        }

        /// <summary>
        /// Validation runs on a clone first, so a rejected point leaves the real component and the
        /// screen's fill lists unchanged and the dialog open. UpdateFillPoint must run before
        /// SetDialogInformation on the real component. It removes the screen entries keyed by the
        /// component's old SelectedPaintPoint, and if SetDialogInformation ran first, that old
        /// point would already be overwritten and the stale entries would stay.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Making a temporary component to maintain the same status as properties dialog.
                // For eg. if the user enters incorrect details in Properties and presses Cancel, 
                // the information he enters should not be updated in the component. Also, when he
                // presses OK, validation has to be done before updating properties, since it can
                // lead to overlap issues.
                FillComponent temporaryComp = (FillComponent)fillComponent.Clone();
                SetDialogInformation(temporaryComp);

                if (ValidateSize(temporaryComp) == true)
                {
                    // Deleting DrawingShape from FillPointsList and FillPointsSelectionRect, since now these can have new values after making changes in Properties
                    // Making the changes in Properties to DrawingShape selected, by setting DrawingSahpe information using the Dialog Information.
                    UpdateFillPoint(fillComponent);
                    // This sets the point again and then copies the colours and the pattern, which
                    // UpdateFillPoint does not touch.
                    SetDialogInformation(fillComponent);
                    // These steps run only after the real component is updated: record it as the
                    // last selected properties, close the dialog, redraw via the observers and
                    // refresh the scroll bars.
                    WNVScreenEntityManager.Default.SetLastSelectedProperties(fillComponent);
                    paintShapeDialog.DialogResult = DialogResult.OK;
                    paintShapeDialog.Close();
                    WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);
                    WNVManager.Default.ActiveScreen.EnableDisableScrollBars();
                }
            }
            catch (Exception ex)
            {
                // The error is logged instead of shown. If the exception came before Close, the
                // dialog stays open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            paintShapeDialog.DialogResult = DialogResult.Cancel;
            paintShapeDialog.Close();
        }

        /// <summary>
        /// Preview sends only the clone to the active screen's UpdateComponent, so the edited
        /// component keeps its values if the user later cancels. Unlike OK, there is no try/catch
        /// here.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Making a temporary component to maintain the same status as properties dialog.
            // For eg. if the user enters incorrect details in Properties and presses Cancel, 
            // the information he enters should not be updated in the component. Also, when he
            // presses OK, validation has to be done before updating properties, since it can
            // lead to overlap issues.
            FillComponent temporaryComp = (FillComponent)fillComponent.Clone();
            SetDialogInformation(temporaryComp);
            if (ValidateSize(temporaryComp) == true)
            {
                ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).UpdateComponent(temporaryComp);
                WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);
            }
        }

        private void SetDialogInformation(FillComponent componentToFill)
        {
            // StartPoint and EndPoint are both set to the paint point, so the component has no
            // extent beyond that single point.
            System.Drawing.Point point = new System.Drawing.Point((int)paintShapeDialog.ipCordX.Value, (int)paintShapeDialog.ipCordY.Value);
            componentToFill.SelectedPaintPoint = point;
            componentToFill.StartPoint = point;
            componentToFill.EndPoint = point;
            
            // The colours and pattern are copied as the pickers hold them. Only the point is
            // range-checked, by ValidateSize.
            componentToFill.FillBackgroundColor = paintShapeDialog.backgroundColorPicker.SelectedColor;
            componentToFill.FillForegroundColor = paintShapeDialog.foregroundColorPicker.SelectedColor;
            componentToFill.SelectedFillPattern = paintShapeDialog.patternPicker.SelectedPattern;
        }

        /// <summary>
        /// The screen keeps each fill point in two lists, the points themselves and a rectangle
        /// derived from each point. For example, with an old point (10,20) and dialog values
        /// (30,40), the rectangle for (10,20) and the point (10,20) are removed, and then (30,40)
        /// and its rectangle are added. Removal relies on getFillRectFromPoint giving an equal
        /// rectangle for the same point.
        /// </summary>
        private void UpdateFillPoint(FillComponent componentToFill)
        {
            // Delete DrawingShape from FillPointsList and FillPointsSelectionRect and add again with new information after editing
            WNVManager.Default.ActiveScreen.FillPointsSelectionRect.Remove(WNVManager.Default.ActiveScreen.getFillRectFromPoint(componentToFill.SelectedPaintPoint));
            WNVManager.Default.ActiveScreen.FillPointsList.Remove(componentToFill.SelectedPaintPoint);
            System.Drawing.Point point = new System.Drawing.Point((int)paintShapeDialog.ipCordX.Value, (int)paintShapeDialog.ipCordY.Value);
            componentToFill.SelectedPaintPoint = point;
            componentToFill.StartPoint = point;
            componentToFill.EndPoint = point;
            WNVManager.Default.ActiveScreen.FillPointsList.Add(componentToFill.SelectedPaintPoint);
            WNVManager.Default.ActiveScreen.FillPointsSelectionRect.Add(WNVManager.Default.ActiveScreen.getFillRectFromPoint(componentToFill.SelectedPaintPoint));
        }

        /// <summary>
        /// The check reads the dialog inputs rather than the passed component. X is checked first,
        /// and Y is checked only when X passes, so at most one message appears per call.
        /// </summary>
        private bool ValidateSize(FillComponent componentToFill)
        {
            bool isPaintPointValid = true;

            // Both bounds come from the "Base Screen" entry of the configuration data.
            System.Drawing.Size screenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
            // The accepted range is 0 up to and including the width. A value equal to the width
            // passes, and only a larger one, a negative one or an empty box triggers the message.
            if (string.IsNullOrEmpty(paintShapeDialog.ipCordX.Text) || paintShapeDialog.ipCordX.Value > screenSize.Width || paintShapeDialog.ipCordX.Value < 0)
            {
                // This is a Yes/No prompt. Yes leaves the result true, so the out-of-range point
                // is accepted. For example, with a width of 320 and X at 400, answering Yes lets
                // Preview or OK proceed with 400. Only No focuses the box and returns false.
                if (MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"), 
                                                                            XMLResourceManager.Default.GetMLString("WNV_FILL_PROPERTIES_CORD_X_50"),
                                                                            paintShapeDialog.ipCordX.MinValue, 
                                                                            screenSize.Width),
                                                                            paintShapeDialog.Text, 
                                                                            MessageBoxButtons.YesNo, 
                                                                            MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    paintShapeDialog.ipCordX.Focus();
                    isPaintPointValid = false;
                }
            }
            else if (string.IsNullOrEmpty(paintShapeDialog.ipCordY.Text) || paintShapeDialog.ipCordY.Value > screenSize.Height || paintShapeDialog.ipCordY.Value < 0)
            {
                // Y gets the same prompt, using the screen height as its bound.
                if (MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"), 
                                                                             XMLResourceManager.Default.GetMLString("WNV_FILL_PROPERTIES_CORD_Y_50"),
                                                                             paintShapeDialog.ipCordY.MinValue,
                                                                             screenSize.Height),
                                                                             paintShapeDialog.Text,
                                                                             MessageBoxButtons.YesNo,
                                                                             MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    paintShapeDialog.ipCordY.Focus();
                    isPaintPointValid = false;
                }
            }

            return isPaintPointValid;
        }        
    }
}
