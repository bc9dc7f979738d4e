/*
 * Drives the modal properties dialog for one line-style shape: it fills the dialog from a
 * ShapeComponent, keeps the line width and line type buttons constraining each other, and writes
 * the edited values back. Constructing the handler with a component creates the dialog, sets input
 * limits, loads values and blocks in ShowDialog until the dialog closes. Preview and OK both
 * record the current bounds in rcOldBoundary, apply the dialog values, then rescale PolyPoints
 * from the old bounds to the new ones. Preview works on a clone sent to the screen, OK on the
 * selected component itself. LINE edits two endpoints; every other type edits a corner plus width
 * and height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.DialogManager;
using WindOINV3.Common.Factory;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.CDC;
using WindOINV3.Command;
using WindOINV3.ProjectDB;
using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace WindOINV3.DialogEventHandlers
{
    public class EditLineShapeDlgHandler
    {
        /// <summary>
        /// The component being edited; nearly every method reads its ComponentType to pick between
        /// the endpoint inputs and the corner/size inputs.
        /// </summary>
        public ShapeComponent selectedComponent;
        /// <summary>
        /// Created in Init; every handler method dereferences it, so it must exist before any of
        /// them runs.
        /// </summary>
        public EditLineShapeDialog lineShapeDialog;
        /// <summary>
        /// Bounds of the shape before an edit, captured by update_rcOldBoundary; ResizePolyPoints
        /// subtracts its Left and Top from each point.
        /// </summary>
        public Rectangle rcOldBoundary = new Rectangle();
        /// <summary>
        /// Copies of the old width and height kept as floats; they are the old-size side of the
        /// ratio in ResizePolyPoints.
        /// </summary>
        public float iOldWidth;
        public float iOldHeight;

        /// <summary>
        /// These names must match the Name property of the line type buttons, because
        /// btnLineType_Click switches on the sender's Name.
        /// </summary>
        const string BTNLINETYPE1 = "btnLineType1";
        const string BTNLINETYPE2 = "btnLineType2";
        const string BTNLINETYPE3 = "btnLineType3";
        const string BTNLINETYPE4 = "btnLineType4";
        const string BTNLINETYPE5 = "btnLineType5";
        const string BTNLINETYPE6 = "btnLineType6";

        /// <summary>
        /// Set by a successful Preview and cleared by Cancel; OK reads it to decide where to take
        /// the old boundary from after applying the dialog.
        /// </summary>
        Boolean isPolyLinePreview = false;

        /// <summary>
        /// The component is cast to ShapeComponent, so any other IComponent throws here; the
        /// constructor does not return until the modal dialog is closed.
        /// </summary>
        public EditLineShapeDlgHandler(IComponent component)
        {
            selectedComponent = (ShapeComponent)component;
            Init();
        }

        /// <summary>
        /// Leaves both the component and the dialog null; callers must set selectedComponent and
        /// lineShapeDialog before using any other method.
        /// </summary>
        public EditLineShapeDlgHandler()
        {
        }

        private void Init()
        {
            // The factory builds whatever DialogType names, so the type is set just before
            // CreateDialog and the result is cast to match.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.EditLineShapeDialog;
            lineShapeDialog = (EditLineShapeDialog)DialogFactory.Default.CreateDialog();

            // Limits go in before LoadDialogInformation writes values, so the inputs already carry
            // their final ranges when the values arrive.
            SetMaxMinValuesForIntegerInputs();
            SetTitle();

            // Localises the dialog's strings after the title is set and before the handlers and
            // values are attached.
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(lineShapeDialog);
            SubscribeEvents();
            LoadDialogInformation();
            // Visibility is decided last, once values are loaded, so only one of the two input
            // groups is shown.
            ShowHideControls();

            // Modal call: the rest of the handler's work happens in the click and leave handlers
            // while this waits.
            lineShapeDialog.ShowDialog();
        }

        /// <summary>
        /// LINE endpoints get a range of 0 to 32767; other shapes get corner limits of 0 to 32767
        /// and size limits of 1 to screen size plus one. The real screen bounds are checked later
        /// in ValidateSize.
        /// </summary>
        public void SetMaxMinValuesForIntegerInputs()
        {
            if (selectedComponent.ComponentType == "LINE")
            {
                // The minimum is also what ipPoint_Leave writes back when a field is left empty.
                lineShapeDialog.ipPoint1X.MinValue = 0;
                lineShapeDialog.ipPoint1Y.MinValue = 0;
                lineShapeDialog.ipPoint2X.MinValue = 0;
                lineShapeDialog.ipPoint2Y.MinValue = 0;

                //Max values are required to be set for these controls as their value 
                //is to be validated onApply button click with Property_Page2 screen maxLimts
                lineShapeDialog.ipPoint1X.MaxValue = 32767;
                lineShapeDialog.ipPoint2X.MaxValue = 32767;
                lineShapeDialog.ipPoint1Y.MaxValue = 32767;
                lineShapeDialog.ipPoint2Y.MaxValue = 32767;
            }
            if (selectedComponent.ComponentType != "LINE")
            {
                lineShapeDialog.ipCordX.MinValue = 0;
                lineShapeDialog.ipSizeW.MinValue = 1;
                lineShapeDialog.ipCordY.MinValue = 0;
                lineShapeDialog.ipSizeH.MinValue = 1;
                
                // The size of the screen named "Base Screen" caps width and height; for a screen
                // 800 wide, ipSizeW accepts 1 to 801.
                Size size = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
                
                //Max values are required to be set for these controls as their value 
                //is to be validated onApply button click with Property_Page2 screen maxLimts
                lineShapeDialog.ipCordX.MaxValue = 32767;
                lineShapeDialog.ipSizeW.MaxValue = size.Width + 1;
                lineShapeDialog.ipCordY.MaxValue = 32767;
                lineShapeDialog.ipSizeH.MaxValue = size.Height + 1;
            }
        }

        /// <summary>
        /// Types other than LINE, POLYLINE and ARC keep whatever title the dialog already had.
        /// </summary>
        private void SetTitle()
        {
            if (selectedComponent.ComponentType == "LINE")
                lineShapeDialog.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINE_PROPERTIES_50");
            else if (selectedComponent.ComponentType == "POLYLINE")
                lineShapeDialog.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_POLY_LINE_PROPERTIES_50");
            else if(selectedComponent.ComponentType == "ARC")
                lineShapeDialog.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ARC_PROPERTIES_50");
        }

        /// <summary>
        /// The two groups are swapped as a whole, so exactly one set of position inputs is visible
        /// at a time.
        /// </summary>
        public void ShowHideControls()
        {
            if (selectedComponent.ComponentType == "LINE")
            {
                ToggleLineControls(true);
                ToggleShapeControls(false);
            }
            else
            {
                ToggleLineControls(false);
                ToggleShapeControls(true);
                
            }
        }

        /// <summary>
        /// Endpoint labels and inputs, used only for LINE.
        /// </summary>
        private void ToggleLineControls(bool isVisible)
        {
            lineShapeDialog.lblPoint1.Visible = isVisible;
            lineShapeDialog.lblPoint2.Visible = isVisible;
            lineShapeDialog.lblPoint1X.Visible = isVisible;
            lineShapeDialog.lblPoint1Y.Visible = isVisible;
            lineShapeDialog.lblPoint2X.Visible = isVisible;
            lineShapeDialog.lblPoint2Y.Visible = isVisible;
            lineShapeDialog.ipPoint1X.Visible = isVisible;
            lineShapeDialog.ipPoint1Y.Visible = isVisible;
            lineShapeDialog.ipPoint2X.Visible = isVisible;
            lineShapeDialog.ipPoint2Y.Visible = isVisible;
        }

        /// <summary>
        /// Corner and size labels and inputs, used for every type except LINE.
        /// </summary>
        private void ToggleShapeControls(bool isVisible)
        {
            lineShapeDialog.lblCoordinates.Visible = isVisible;
            lineShapeDialog.lblCordX.Visible = isVisible;
            lineShapeDialog.lblCordY.Visible = isVisible;
            lineShapeDialog.ipCordX.Visible = isVisible;
            lineShapeDialog.ipCordY.Visible = isVisible;
            lineShapeDialog.lblSize.Visible = isVisible;
            lineShapeDialog.lblW.Visible = isVisible;
            lineShapeDialog.lblH.Visible = isVisible;
            lineShapeDialog.ipSizeH.Visible = isVisible;
            lineShapeDialog.ipSizeW.Visible = isVisible;
        }

        /// <summary>
        /// Copies the component into the dialog: position, colour, blink, line format and layer.
        /// </summary>
        public void LoadDialogInformation()
        {
            // A line shows its endpoints as given; no ordering between them is enforced.
            if (selectedComponent.ComponentType == "LINE")
            {
                lineShapeDialog.ipPoint1X.Value = selectedComponent.StartPoint.X;
                lineShapeDialog.ipPoint1Y.Value = selectedComponent.StartPoint.Y;
                lineShapeDialog.ipPoint2X.Value = selectedComponent.EndPoint.X;
                lineShapeDialog.ipPoint2Y.Value = selectedComponent.EndPoint.Y;
            }
            else
            {
                lineShapeDialog.ipCordX.Value = selectedComponent.StartPoint.X;
                lineShapeDialog.ipCordY.Value = selectedComponent.StartPoint.Y;
                // Sizes are inclusive pixel counts: StartPoint (10,20) and EndPoint (59,39) show
                // as width 50 and height 20.
                lineShapeDialog.ipSizeH.Value = selectedComponent.EndPoint.Y - selectedComponent.StartPoint.Y + 1;
                lineShapeDialog.ipSizeW.Value = selectedComponent.EndPoint.X - selectedComponent.StartPoint.X + 1;
            }

            // Width button 2 is disabled for these closed or curved shapes; LINE and POLYLINE keep
            // it.
            if (selectedComponent.ComponentType == "RECTANGLE" || selectedComponent.ComponentType == "CIRCLE" || selectedComponent.ComponentType == "ARC" || selectedComponent.ComponentType == "PIE")
                lineShapeDialog.btnLineWidth2.Enabled = false;

            lineShapeDialog.LineColorPicker.SelectedColor = selectedComponent.LinePen.Color;
            // The text shown in the picker is the colour label looked up from the RGB value, and
            // SetDialogInformation later stores this text on the component.
            lineShapeDialog.LineColorPicker.Text = ConfigurationDataBase.Default.OItypeData.QueryColorLabelFromRGB(lineShapeDialog.LineColorPicker.SelectedColor);

            //change the combobox data color to black for the color codes given in the jira issue.
            if (lineShapeDialog.LineColorPicker.Text == "010" || lineShapeDialog.LineColorPicker.Text == "011" || lineShapeDialog.LineColorPicker.Text == "012" || lineShapeDialog.LineColorPicker.Text == "013" || lineShapeDialog.LineColorPicker.Text == "014" || lineShapeDialog.LineColorPicker.Text == "255")
            {
                // Black text for the listed labels, white for any other label, including one the
                // lookup cannot match.
                lineShapeDialog.LineColorPicker.ForeColor = Color.Black;
            }
            else
            {
                lineShapeDialog.LineColorPicker.ForeColor = Color.White;
            }

            // Blink and layer are copied straight across; only FRONT_LAYER checks the box, any
            // other layer value leaves it clear.
            lineShapeDialog.cbBlink.Checked = this.selectedComponent.Blink;

            // Runs after the colour so the width and type buttons, and their enabling, reflect the
            // component's pen and style.
            SetLineFormat();

            lineShapeDialog.frontLayer.Checked = this.selectedComponent.LayerOrder == LayerOrderFrontBack.FRONT_LAYER ? true : false;
        }

        /// <summary>
        /// Checks the width and type buttons that match the component and applies the same enabling
        /// rules as the click handlers, so the loaded state obeys them too.
        /// </summary>
        private void SetLineFormat()
        {
            // The pen width is truncated to int; widths 1, 2, 3 and 5 map to buttons 1 to 4, and
            // any other width checks no width button.
            switch ((int)selectedComponent.LinePen.Width)
            {
                // Widths 1 and 2 leave the dashed and dotted type buttons enabled; widths 3 and 5
                // disable them.
                case 1:
                    lineShapeDialog.btnLineWidth1.Checked = true;
                    ToggleLineWidthButtons(true);
                    break;
                case 2:
                    lineShapeDialog.btnLineWidth2.Checked = true;
                    ToggleLineWidthButtons(true);
                    break;
                case 3:
                    lineShapeDialog.btnLineWidth3.Checked = true;
                    ToggleLineWidthButtons(false);
                    break;
                case 5:
                    lineShapeDialog.btnLineWidth4.Checked = true;
                    ToggleLineWidthButtons(false);
                    break;
            }

            // Solid style enables width buttons 3 and 4; every other listed style disables them,
            // so a thick line and a non-solid style cannot both be chosen.
            switch (selectedComponent.LineStyle)
            {
                case eLineStyle.E_SOLID:
                    lineShapeDialog.btnLineType1.Checked = true;
                    ToggleLineTypeButtons(true);
                    break;
                case eLineStyle.E_DASHED:
                    lineShapeDialog.btnLineType2.Checked = true;
                    ToggleLineTypeButtons(false);
                    break;  
                case eLineStyle.E_DOTTED:
                    lineShapeDialog.btnLineType3.Checked = true;
                    ToggleLineTypeButtons(false);
                    break;
                case eLineStyle.E_LONGDASHDOT:
                    lineShapeDialog.btnLineType4.Checked = true;
                    ToggleLineTypeButtons(false);
                    break;
                case eLineStyle.E_LONGDASHDOTDOT:
                    lineShapeDialog.btnLineType5.Checked = true;
                    ToggleLineTypeButtons(false);
                    break;
                case eLineStyle.VerticalCrossHatch:
                    lineShapeDialog.btnLineType6.Checked = true;
                    ToggleLineTypeButtons(false);
                    break;
            }
        }

        /// <summary>
        /// Writes the dialog's values into the given component; Preview passes a clone and OK
        /// passes the selected component.
        /// </summary>
        public void SetDialogInformation(ShapeComponent componenttoupdate)
        {
            if (componenttoupdate.ComponentType == "LINE")
            {
                // The points are taken as typed, so Point 2 may lie left of or above Point 1.
                Point pnt1 = new Point(lineShapeDialog.ipPoint1X.Value, lineShapeDialog.ipPoint1Y.Value);
                Point pnt2 = new Point(lineShapeDialog.ipPoint2X.Value, lineShapeDialog.ipPoint2Y.Value);
                componenttoupdate.StartPoint = pnt1;
                componenttoupdate.EndPoint = pnt2;
                // Math.Abs keeps the size positive whichever way the endpoints run: (10,10) to
                // (40,25) gives width 31 and height 16.
                componenttoupdate.Height = Math.Abs(pnt2.Y - pnt1.Y) + 1;
                componenttoupdate.Width = Math.Abs(pnt2.X - pnt1.X) + 1;
            }
            else
            {
                // Works as the inverse of LoadDialogInformation's size calculation.
                componenttoupdate.StartPoint = new Point(lineShapeDialog.ipCordX.Value, lineShapeDialog.ipCordY.Value);
                // EndPoint is the last pixel covered: corner X 10 with width 50 gives EndPoint X
                // 59.
                componenttoupdate.EndPoint = new Point(componenttoupdate.StartPoint.X + lineShapeDialog.ipSizeW.Value - 1, componenttoupdate.StartPoint.Y + lineShapeDialog.ipSizeH.Value - 1);
                // Width and Height are stored one less than the inputs, so width input 50 stores
                // 49; LoadDialogInformation reads the size back from the points, not from these
                // fields.
                componenttoupdate.Height = lineShapeDialog.ipSizeH.Value - 1;
                componenttoupdate.Width = lineShapeDialog.ipSizeW.Value - 1;
                // For ARC and PIE this acts on the active screen's first selected drawing, not on
                // componenttoupdate, so it also runs during Preview while the component passed in
                // is a clone.
                if (componenttoupdate.ComponentType == "ARC" || componenttoupdate.ComponentType == "PIE")
                {
                    (WNVManager.Default.ActiveScreen.SelectedComponents[0] as DrawShape).UpdateSnapRectangle(
                    componenttoupdate.StartPoint, componenttoupdate.EndPoint);
                    (WNVManager.Default.ActiveScreen.SelectedComponents[0] as DrawShape).ResizeEntity(componenttoupdate.EndPoint);
                }
            }

            // Colour, label text and blink are always overwritten from the dialog.
            componenttoupdate.LinePen.Color = lineShapeDialog.LineColorPicker.SelectedColor;
            componenttoupdate.Text = lineShapeDialog.LineColorPicker.Text;
            componenttoupdate.Blink = lineShapeDialog.cbBlink.Checked;

            // The first checked button wins; if none is checked, the pen width keeps its old
            // value.
            if (lineShapeDialog.btnLineWidth1.Checked)
            {
                componenttoupdate.LinePen.Width = 1;
            }
            else if (lineShapeDialog.btnLineWidth2.Checked)
            {
                componenttoupdate.LinePen.Width = 2;
            }
            else if (lineShapeDialog.btnLineWidth3.Checked)
            {
                componenttoupdate.LinePen.Width = 3;
            }
            else if (lineShapeDialog.btnLineWidth4.Checked)
            {
                componenttoupdate.LinePen.Width = 5;
            }
            // Same rule for the style: no checked type button leaves LineStyle as it was.
            if (lineShapeDialog.btnLineType1.Checked)
            {
                componenttoupdate.LineStyle = eLineStyle.E_SOLID;
            }
            else if (lineShapeDialog.btnLineType2.Checked)
            {
                componenttoupdate.LineStyle = eLineStyle.E_DASHED;
            }
            else if (lineShapeDialog.btnLineType3.Checked)
            {
                componenttoupdate.LineStyle = eLineStyle.E_DOTTED;
            }
            else if (lineShapeDialog.btnLineType4.Checked)
            {
                componenttoupdate.LineStyle = eLineStyle.E_LONGDASHDOT;
            }
            else if (lineShapeDialog.btnLineType5.Checked)
            {
                componenttoupdate.LineStyle = eLineStyle.E_LONGDASHDOTDOT;
            }
            else if (lineShapeDialog.btnLineType6.Checked)
            {
                componenttoupdate.LineStyle = eLineStyle.VerticalCrossHatch;
            }

            // Unchecked means BACK_LAYER; no other layer value can result.
            componenttoupdate.LayerOrder = lineShapeDialog.frontLayer.Checked ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;
        }

        /// <summary>
        /// Maps each poly point from rcOldBoundary onto the component's new corner and size. With
        /// old left 10, width 40, new left 20, width 80, and GetRatio giving 2, point X 30 becomes
        /// 20 + 2 * (30 - 10) = 60.
        /// </summary>
        private void ResizePolyPoints(ShapeComponent ShapeComp)
        {
            // The new box is taken from StartPoint and the stored Width/Height, so
            // SetDialogInformation must already have run.
            RectangleF crtPolyBoundary = new RectangleF(ShapeComp.StartPoint.X, ShapeComp.StartPoint.Y, ShapeComp.Width, ShapeComp.Height);

            // Both sides are truncated to int before the ratio is taken; the old side comes from
            // iOldWidth and iOldHeight.
            float ratio_width = Helper.GetRatio((int)crtPolyBoundary.Width, (int)iOldWidth); //newobjectwidth/oldobjectwidth
            float ratio_height = Helper.GetRatio((int)crtPolyBoundary.Height, (int)iOldHeight);

            // Points are changed in place; calling this twice with the same old boundary would
            // scale them twice.
            for (int i = 0; i < ShapeComp.PolyPoints.Length; i++)
            {
                // Convert.ToInt32 rounds to the nearest integer, and exact halves go to the even
                // neighbour.
                ShapeComp.PolyPoints[i].X = Convert.ToInt32(crtPolyBoundary.Left + (ratio_width) * (ShapeComp.PolyPoints[i].X - rcOldBoundary.Left));//val= objectxstart+ ratiowidth*(points- oldobjectxstart)
                ShapeComp.PolyPoints[i].Y = Convert.ToInt32(crtPolyBoundary.Top + (ratio_height) * (ShapeComp.PolyPoints[i].Y - rcOldBoundary.Top));
            }


        }

        /// <summary>
        /// Attaches all handlers once; calling this again would make each handler run twice per
        /// click or leave.
        /// </summary>
        public void SubscribeEvents()
        {
            lineShapeDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            lineShapeDialog.btnOk.Click += new EventHandler(btnOk_Click);

            // Width buttons 1 and 2 share the handler that enables the type buttons; buttons 3 and
            // 4 share the one that disables them.
            lineShapeDialog.btnLineWidth1.Click += new EventHandler(btnLineWidth2_Click);
            lineShapeDialog.btnLineWidth2.Click += new EventHandler(btnLineWidth2_Click);
            lineShapeDialog.btnLineWidth3.Click += new EventHandler(btnLineWidth_Click);
            lineShapeDialog.btnLineWidth4.Click += new EventHandler(btnLineWidth_Click);

            // All six type buttons share one handler, which tells them apart by their Name.
            lineShapeDialog.btnPreview.Click += new EventHandler(btnPreview_Click);
            lineShapeDialog.btnLineType1.Click += new EventHandler(btnLineType_Click);
            lineShapeDialog.btnLineType2.Click += new EventHandler(btnLineType_Click);
            lineShapeDialog.btnLineType3.Click += new EventHandler(btnLineType_Click);
            lineShapeDialog.btnLineType4.Click += new EventHandler(btnLineType_Click);
            lineShapeDialog.btnLineType5.Click += new EventHandler(btnLineType_Click);
            lineShapeDialog.btnLineType6.Click += new EventHandler(btnLineType_Click);

            // All eight position and size inputs share one leave handler, so an empty field falls
            // back to its own minimum.
            lineShapeDialog.ipPoint1X.Leave += new EventHandler(ipPoint_Leave);
            lineShapeDialog.ipPoint2X.Leave += new EventHandler(ipPoint_Leave);
            lineShapeDialog.ipPoint1Y.Leave += new EventHandler(ipPoint_Leave);
            lineShapeDialog.ipPoint2Y.Leave += new EventHandler(ipPoint_Leave);
            lineShapeDialog.ipCordX.Leave += new EventHandler(ipPoint_Leave);
            lineShapeDialog.ipCordY.Leave += new EventHandler(ipPoint_Leave);
            lineShapeDialog.ipSizeW.Leave += new EventHandler(ipPoint_Leave);
            lineShapeDialog.ipSizeH.Leave += new EventHandler(ipPoint_Leave);
        }

        /// <summary>
        /// Applies the dialog to the selected component and closes with OK when validation passes;
        /// otherwise the dialog stays open for correction.
        /// </summary>
        public void btnOk_Click(Object sender, EventArgs e)
        {
            //Below update_rcOldBoundary(selectedComponent); is used so that -> pts = rect.Left + (crtRect.Width / rect.Width) * (pts.X - rect.Left);
            //in resizePolyPoints(ShapeComponent ShapeComp) does not cause pts becomes zero when object width is same for modified and previous.
            update_rcOldBoundary(selectedComponent);

            // The clone keeps the geometry from before the update, which the preview branch below
            // reads back.
            IComponent tempShapComponent = (ShapeComponent)selectedComponent.Clone();

            // ValidateSize checks the dialog inputs; from the clone it only reads ComponentType.
            if (ValidateSize((ShapeComponent)tempShapComponent))
            {
                // The boundary captured above must already be saved, because this call overwrites
                // StartPoint, Width and Height.
                SetDialogInformation(selectedComponent);
                // After a preview the boundary is taken again from the clone made before the
                // update, as the preview left the component's points where they were.
                if (isPolyLinePreview)
                    update_rcOldBoundary((ShapeComponent)tempShapComponent);

                // The selected component's new properties are passed on as the last used ones.
                WNVScreenEntityManager.Default.SetLastSelectedProperties(selectedComponent);
                // Rescales the points from the saved old boundary to the bounds just applied.
                ResizePolyPoints(selectedComponent);
                lineShapeDialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                lineShapeDialog.Close();
            }

            // Runs whether or not validation passed.
            WNVScreenEntityManager.Default.MainForm.SelectRibbonShapeStyleControls();
        }

        /// <summary>
        /// Closes without applying the dialog to selectedComponent; anything a Preview already sent
        /// to the screen is not reverted here.
        /// </summary>
        public void btnCancel_Click(Object sender, EventArgs e)
        {
            // Clearing the flag means a later OK in a new session will not read the boundary back
            // from a clone.
            isPolyLinePreview = false;
            lineShapeDialog.Close();
        }

        /// <summary>
        /// Used by width buttons 3 and 4: thick widths disable the non-solid type buttons.
        /// </summary>
        public void btnLineWidth_Click(Object sender, EventArgs e)
        {
            ToggleLineWidthButtons(false);          
        }

        /// <summary>
        /// Used by width buttons 1 and 2: thin widths enable every type button again.
        /// </summary>
        public void btnLineWidth2_Click(Object sender, EventArgs e)
        {
            ToggleLineWidthButtons(true);
        }

        /// <summary>
        /// Switches the type buttons 2 to 6; type button 1 (solid) is never disabled, so at least
        /// one style stays selectable.
        /// </summary>
        private void ToggleLineWidthButtons(bool isEnabled)
        {
            lineShapeDialog.btnLineType3.Enabled = isEnabled;
            lineShapeDialog.btnLineType2.Enabled = isEnabled;
            lineShapeDialog.btnLineType4.Enabled = isEnabled;
            lineShapeDialog.btnLineType6.Enabled = isEnabled;
            lineShapeDialog.btnLineType5.Enabled = isEnabled;
        }

        /// <summary>
        /// The sender must be a ButtonItem or the cast throws; a name outside the six constants
        /// changes nothing.
        /// </summary>
        public void btnLineType_Click(Object sender, EventArgs e)
        {
            // The Name, not the caption, decides the branch, so renaming a button in the designer
            // breaks this.
            string name = ((ButtonItem)sender).Name;
            switch (name)
            {
                // Solid enables width buttons 3 and 4.
                case BTNLINETYPE1:
                    ToggleLineTypeButtons(true);
                    break;
                // Any non-solid style disables width buttons 3 and 4.
                case BTNLINETYPE2:
                case BTNLINETYPE3:
                case BTNLINETYPE4:
                case BTNLINETYPE5:
                case BTNLINETYPE6:
                    ToggleLineTypeButtons(false);
                    break;
            }
        }

        /*Value of the point becomes empty, even grater than the minumum value
        * fix - used the leave event to set the value to the minimum value, after user entered zeros*/
        protected void ipPoint_Leave(object sender, EventArgs e)
        {
            // A cleared input is reset to its own minimum when focus leaves it: 0 for coordinates
            // and endpoints, 1 for width and height.
            IntegerInput thisControl = sender as IntegerInput;
            if (String.IsNullOrEmpty(thisControl.Text))
                thisControl.Value = thisControl.MinValue;
        }

        /// <summary>
        /// Switches only width buttons 3 and 4; width buttons 1 and 2 stay usable with any style.
        /// </summary>
        private void ToggleLineTypeButtons(bool isEnabled)
        {
            // With LoadDialogInformation and the width handler, this keeps a width of 3 or 5 and a
            // non-solid style from being chosen together.
            lineShapeDialog.btnLineWidth3.Enabled = isEnabled;
            lineShapeDialog.btnLineWidth4.Enabled = isEnabled;
        }

        /// <summary>
        /// Returns false only when an input is out of range and the user answers No; answering Yes
        /// accepts the value anyway.
        /// </summary>
        public bool ValidateSize(ShapeComponent componenttoupdate)
        {
            // Stays true for RECTANGLE, CIRCLE and any other type not checked below.
            bool isValidSize = true;

            //validate text box is empty or not.
            Size size = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");

            // Endpoints are checked against the screen size, not the 32767 input limit; a value
            // equal to the width or height passes.
            if (componenttoupdate.ComponentType == "LINE")
            {
                //Below if fails when ipPoint1X.Value < ipPoint1X.minValue & raiss the exclamation but this.ipPoint1X.isValid remains true.
                if (String.IsNullOrEmpty(lineShapeDialog.ipPoint1X.Text) || lineShapeDialog.ipPoint1X.Value > size.Width || lineShapeDialog.ipPoint1X.Value < 0)
                {
                    // Because of the else-if chain, only the first bad endpoint gets a message on
                    // each click.
                    ShowExclamationMessageForPoint(ref isValidSize, lineShapeDialog.ipPoint1X, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINE_PROPERTIES_CORD_X_1_50"), size.Width);
                }
                else if (String.IsNullOrEmpty(lineShapeDialog.ipPoint1Y.Text) || lineShapeDialog.ipPoint1Y.Value > size.Height || lineShapeDialog.ipPoint1Y.Value < 0)//validate user input.
                {
                    ShowExclamationMessageForPoint(ref isValidSize, lineShapeDialog.ipPoint1Y, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINE_PROPERTIES_CORD_Y_1_50"), size.Height);
                }
                else if (String.IsNullOrEmpty(lineShapeDialog.ipPoint2X.Text) || lineShapeDialog.ipPoint2X.Value > size.Width || lineShapeDialog.ipPoint2X.Value < 0)
                {
                    ShowExclamationMessageForPoint(ref isValidSize, lineShapeDialog.ipPoint2X, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINE_PROPERTIES_CORD_X_2_50"), size.Width);
                }
                else if (String.IsNullOrEmpty(lineShapeDialog.ipPoint2Y.Text) || lineShapeDialog.ipPoint2Y.Value > size.Height || lineShapeDialog.ipPoint2Y.Value < 0)//validate user input.
                {
                    ShowExclamationMessageForPoint(ref isValidSize, lineShapeDialog.ipPoint2Y, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINE_PROPERTIES_CORD_Y_2_50"), size.Height);
                }

            }
            else if (componenttoupdate.ComponentType == "POLYLINE" || componenttoupdate.ComponentType == "ARC" || componenttoupdate.ComponentType == "PIE")
            {
                // The furthest corner that still keeps the shape on screen: width 800 and size 100
                // give 701.
                int maxCorX = size.Width - lineShapeDialog.ipSizeW.Value + 1;
                // The same calculation for Y: screen height minus size height plus one.
                int maxCorY = size.Height - lineShapeDialog.ipSizeH.Value + 1;

                // Only the corner is checked here; width and height rely on the limits set in
                // SetMaxMinValuesForIntegerInputs.
                if (String.IsNullOrEmpty(lineShapeDialog.ipCordX.Text) || lineShapeDialog.ipCordX.Value > maxCorX || lineShapeDialog.ipCordX.Value < 0)
                {
                    // The message takes the field's name, its minimum and the computed maximum as
                    // format arguments.
                    if (MessageBox.Show(String.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"),
                        WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_X_50"), lineShapeDialog.ipCordX.MinValue, maxCorX),
                        this.lineShapeDialog.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        // Focus goes back to the bad field only when the user answers No.
                        this.lineShapeDialog.ipCordX.Focus();
                        isValidSize = false;
                    }
                }
                else if (String.IsNullOrEmpty(lineShapeDialog.ipCordY.Text) || lineShapeDialog.ipCordY.Value > maxCorY || lineShapeDialog.ipCordY.Value < 0)
                {
                    // Checked only when X passed, so at most one message is shown per validation.
                    if (MessageBox.Show(String.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"),
                        WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_Y_50"), lineShapeDialog.ipCordY.MinValue, maxCorY),
                        this.lineShapeDialog.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        // As for X, focus and failure happen only on No.
                        this.lineShapeDialog.ipCordY.Focus();
                        isValidSize = false;
                    }

                }
            }

            // Callers apply the dialog only when this is true.
            return isValidSize;
        }

        /// <summary>
        /// Shows the out-of-range warning for one endpoint; isValidSize is passed by ref so a No
        /// answer reaches the caller's result.
        /// </summary>
        void ShowExclamationMessageForPoint(ref bool isValidSize, IntegerInput ipPoint, string nameOfPoint, int maxValue)
        {
            // The bounds shown are the input's MinValue and the screen size given by the caller.
            if (MessageBox.Show(String.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"),
                    nameOfPoint, ipPoint.MinValue, maxValue),
                    this.lineShapeDialog.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                // Focus is moved so the user can correct the value straight away.
                ipPoint.Focus();
                isValidSize = false;
            }
        }

        /// <summary>
        /// Applies the dialog to a clone and shows it on screen, leaving selectedComponent's
        /// properties as they were.
        /// </summary>
        public void btnPreview_Click(Object sender, EventArgs e)
        {
            // The old boundary is taken before the clone is changed, because ResizePolyPoints
            // needs the geometry from before the edit.
            update_rcOldBoundary(selectedComponent);
            IComponent tempShapComponent = (ShapeComponent)selectedComponent.Clone();

            // Unlike OK, the values go into the clone before validation; a failed check just
            // discards the clone.
            SetDialogInformation((ShapeComponent)tempShapComponent);

            // Nothing is drawn and the flag stays as it was if validation fails.
            if (ValidateSize((ShapeComponent)tempShapComponent))
            {
                // This flag tells OK that a preview has happened, so it takes the old boundary
                // again from the component as it stood before OK applied the dialog.
                isPolyLinePreview = true;
                // Scales the clone's points, not the selected component's.
                ResizePolyPoints((ShapeComponent)tempShapComponent);

                // The boundary now describes the clone's new geometry.
                update_rcOldBoundary((ShapeComponent)tempShapComponent);  

                // For POLYLINE the brush is updated from the clone before the screen sees it.
                EditShapeCommand editShapeComponent = new EditShapeCommand();

                if (tempShapComponent.ComponentType == "POLYLINE")
                    editShapeComponent.UpdateBrush(tempShapComponent);

                (WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent).UpdateComponent(tempShapComponent);
                // Observers are notified after the screen component has the clone, so the redraw
                // shows the previewed shape.
                WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);
            }
        }

        /// <summary>
        /// Records the component's corner and stored size; ResizePolyPoints divides by the copies
        /// in iOldWidth and iOldHeight.
        /// </summary>
        public void update_rcOldBoundary(ShapeComponent shapeComp)
        {
            // rcOldBoundary is a field, so the Rectangle struct is changed in place.
            rcOldBoundary.X = shapeComp.StartPoint.X;
            rcOldBoundary.Y = shapeComp.StartPoint.Y;
            rcOldBoundary.Width = shapeComp.Width;
            rcOldBoundary.Height = shapeComp.Height;
            // The float copies are what ResizePolyPoints uses for the old width and height, so
            // they must be refreshed together with the rectangle.
            iOldWidth = rcOldBoundary.Width;
            iOldHeight = rcOldBoundary.Height;
        }
    }
}
