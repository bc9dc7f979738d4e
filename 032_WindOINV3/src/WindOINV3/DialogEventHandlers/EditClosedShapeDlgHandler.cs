/*
 * Opens and drives the properties dialog for a closed shape component, extending the line-shape
 * dialog handler with fill color, pattern, round corners and shadow. The constructor runs Init,
 * which creates the dialog through the dialog factory, localizes and fills it, wires its events,
 * loads values from the component and then shows it modally, so everything after ShowDialog
 * happens in event handlers. Preview and OK both copy the dialog values into a clone first and
 * validate that clone. Preview pushes the clone onto the active screen, while OK writes the values
 * into the real component and rescales its polygon points. The flags isLineWidth1 and
 * isSolidLineType are shared by the line buttons, so that shadow is offered only for a solid,
 * width-1 line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Command;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.ProjectDB;
using WindOINV3.Data.DataObjects.Screen;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Holds the selected component under two references, the inherited selectedComponent and the
    /// typed selectedClosedComponent. Both point to the same object, which OK edits in place.
    /// </summary>
    public class EditClosedShapeDlgHandler : EditLineShapeDlgHandler
    {
        /// <summary>
        /// Selected Shape Component
        /// </summary>
        private ClosedShapeComponent selectedClosedComponent;

        /// <summary>
        /// Line shape dialog
        /// </summary>
        public EditClosedShapeDialog ClosedShapeDialog;
        private bool _CustomButtonAdded = false;
        private bool isPolygonPreview;
        /// <summary>
        /// True when the chosen line style is solid. It is loaded from the component, then updated
        /// by the line type buttons, and together with isLineWidth1 it decides whether the shadow
        /// combo can be enabled.
        /// </summary>
        private bool isSolidLineType;
        /// <summary>
        /// True when the pen width is exactly 1. It is loaded from the component and updated by the
        /// width buttons.
        /// </summary>
        private bool isLineWidth1;


        /// <summary>
        /// Initializes a new instance of the <see cref="EditClosedShapeDlgHandler"/> class.
        /// </summary>
        /// <param name="component">The selected draw component.</param>
        public EditClosedShapeDlgHandler(IComponent component)
        {
            // The cast throws InvalidCastException if component is not a ClosedShapeComponent.
            selectedComponent = (ClosedShapeComponent)component;
            selectedClosedComponent = (ClosedShapeComponent)selectedComponent;
            // Init ends in a modal ShowDialog, so the constructor returns only after the dialog
            // has closed.
            this.Init();
          
        }

        /// <summary>
        /// Inits this instance.
        /// </summary>
        private void Init()
        {
            // The factory creates whichever dialog type was set on it beforehand, so DialogType
            // must be assigned before CreateDialog is called.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.EditClosedShapeDialog;
            // The result is stored in the inherited lineShapeDialog field so that base class
            // methods act on the same dialog instance as ClosedShapeDialog.
            lineShapeDialog = (EditLineShapeDialog)DialogFactory.Default.CreateDialog();
            this.ClosedShapeDialog = (EditClosedShapeDialog)lineShapeDialog;
            SetMaxMinValuesForIntegerInputs();
            SetTitle();
            ChangeText();
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(ClosedShapeDialog);
            // The combo boxes must be filled before LoadDialogInformation sets their
            // SelectedIndex. Setting an index beyond the items would throw
            // ArgumentOutOfRangeException.
            FillComboBoxes();
            // Events are wired before the values are loaded. Because of this,
            // cmbRoundType_SelectedIndexChanged already runs when LoadDialogInformation selects
            // the stored round type.
            SubscribeEvents();
            LoadDialogInformation();
            ShowHideControls();
            // For equilateral shapes, this locks the height input and ties it to the width before
            // the dialog is shown.
            this.DisableHeight();
            ClosedShapeDialog.ShowDialog();
        }

        /// <summary>
        /// This method is used for setting 'RoudType' ComboBox items.
        /// </summary>
        private void FillComboBoxes()
        {
            // The order of the items defines the index stored in the component. For RoundType it
            // is 0 none, 1 straight and 2 curve; for Shadow it is 0 none, 1 convex and 2 concave.
            // Both LoadDialogInformation and SetDialogInformation rely on this order.
            this.ClosedShapeDialog.cmbRoundType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_ROUND_TYPE_NONE_50"));
            this.ClosedShapeDialog.cmbRoundType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_ROUND_TYPE_STRAIGHT_50"));
            this.ClosedShapeDialog.cmbRoundType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_ROUND_TYPE_CURVE_50"));
            this.ClosedShapeDialog.cmbShadow.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SHADOW_NONE_50"));
            this.ClosedShapeDialog.cmbShadow.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SHADOW_CONVEX_50"));
            this.ClosedShapeDialog.cmbShadow.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SHADOW_CONCAVE_50"));

        }

        /// <summary>
        /// Sets the title.
        /// </summary>
        private void SetTitle()
        {
            // Chooses the localized caption from the component type. A type not listed here leaves
            // the caption as the factory created it.
            if (this.selectedComponent.ComponentType == "POLYGON")
            {
                SetText("WNV_POLYGON_PROPERTIES_50");
                
            }
            else if (this.selectedComponent.ComponentType == "CIRCLE")
            {
                SetText("WNV_CIRCLE_OR_ELLIPSE_PROPERTIES_50");
            }
            else if (this.selectedComponent.ComponentType == "DIAMOND")
            {
                SetText("WNV_EQUILATERAL_DIAMOND_PROPERTIES_50");

            }
            else if (this.selectedComponent.ComponentType == "HEXAGON")
            {
                SetText("WNV_EQUILATERAL_HEXAGON_PROPERTIES_50");

            }
            else if (this.selectedComponent.ComponentType == "OCTAGON")
            {
                SetText("WNV_EQUILATERAL_OCTAGON_PROPERTIES_50");

            }
            else if (this.selectedComponent.ComponentType == "PENTAGON")
            {
                SetText("WNV_EQUILATERAL_PENTAGON_PROPERTIES_50");

            }
            else if (this.selectedComponent.ComponentType == "PIE")
            {
                SetText("WNV_PIE_PROPERTIES_50");

            }
            else if (this.selectedComponent.ComponentType == "RECTANGLE")
            {

                SetText("WNV_RECTANGLE_PROPERTIES_50");

            }
            else if (this.selectedComponent.ComponentType == "TRIANGLE")
            {

                SetText("WNV_EQUILATERAL_TRIANGLE_PROPERTIES_50");

            }

        }
        /// <summary>
        /// Looks up a localized string by key and uses it as the dialog caption.
        /// </summary>
        private void SetText(string Key)
        {

            this.ClosedShapeDialog.Text = XMLResourceManager.Default.GetMLString(Key);
        }
        /// <summary>
        /// Relabels the inherited color label as the foreground color, which sets it apart from the
        /// BackgroundColorPicker loaded in LoadDialogInformation.
        /// </summary>
        private void ChangeText()
        {
            
            this.ClosedShapeDialog.lblColor.Text = XMLResourceManager.Default.GetMLString("WNV_FOR_GROUND_COLOR_50");

        }

        /// <summary>
        /// Loads the dialog information.
        /// </summary>
        private void LoadDialogInformation()
        {
            // The base class loads the line settings first. The two flags below are then taken
            // from the component, not from the dialog buttons.
            base.LoadDialogInformation();
            // This is an exact float comparison, so only a pen width of precisely 1 counts.
            isLineWidth1 = this.selectedComponent.LinePen.Width == 1f;
            isSolidLineType = this.selectedClosedComponent.LineStyle == eLineStyle.E_SOLID;

            this.ClosedShapeDialog.BackgroundColorPicker.SelectedColor = this.selectedClosedComponent.BackColor;

            // The picker shows the color label that the configuration database returns for the RGB
            // value. SetDialogInformation later stores this same label as ColorText.
            this.ClosedShapeDialog.BackgroundColorPicker.Text = (string)ConfigurationDataBase.Default.OItypeData.QueryColorLabelFromRGB(this.ClosedShapeDialog.BackgroundColorPicker.SelectedColor);
            // The picker text is drawn in black for the listed labels and in white for any other
            // label.
            if ((this.ClosedShapeDialog.BackgroundColorPicker.Text == "010") || (this.ClosedShapeDialog.BackgroundColorPicker.Text == "011") || (this.ClosedShapeDialog.BackgroundColorPicker.Text == "012") || (this.ClosedShapeDialog.BackgroundColorPicker.Text == "013") || (this.ClosedShapeDialog.BackgroundColorPicker.Text == "014") || (this.ClosedShapeDialog.BackgroundColorPicker.Text == "255"))
            {
                this.ClosedShapeDialog.BackgroundColorPicker.ForeColor = Color.Black;
            }
            else
            {
                this.ClosedShapeDialog.BackgroundColorPicker.ForeColor = Color.White;
            }
            // The stored integer is cast directly to the pattern enum, and SetDialogInformation
            // casts it back to an integer.
            this.ClosedShapeDialog.patternPicker.SelectedPattern = (ePattern)this.selectedClosedComponent.SpeclPattern;
            this.ClosedShapeDialog.patternPicker.SelectedComponent = this.selectedComponent.ComponentType;
            // Round corners apply to rectangles only. Every other shape hides the round type
            // combo, the radius input and their two labels.
            if (this.selectedComponent.ComponentType == "RECTANGLE")
            {
                this.ClosedShapeDialog.cmbRoundType.Enabled = true;
                this.ClosedShapeDialog.ipRoundRadius.Enabled = true;
                // A stored radius below 1, such as 0, shows 10 as a starting value. This value is
                // saved only if a round type other than none is picked, because
                // SetDialogInformation writes RoundRadius only in that case.
                if (this.selectedClosedComponent.RoundRadius < 1)
                {
                    this.ClosedShapeDialog.ipRoundRadius.Value = 10;
                }
                else
                {
                    this.ClosedShapeDialog.ipRoundRadius.Value = this.selectedClosedComponent.RoundRadius;
                }
                // Setting SelectedIndex fires cmbRoundType_SelectedIndexChanged. That handler
                // disables the radius input again when the stored type is 0 (none), overriding the
                // Enabled = true set above.
                this.ClosedShapeDialog.cmbRoundType.SelectedIndex = this.selectedClosedComponent.RoundType;
            }
            else
            {
                // No index is selected for non-rectangles, so SelectedItem stays null and
                // SetDialogInformation leaves their RoundType and RoundRadius unchanged.
                this.ClosedShapeDialog.cmbRoundType.Enabled = false;
                this.ClosedShapeDialog.ipRoundRadius.Enabled = false;
                this.ClosedShapeDialog.cmbRoundType.Visible = false;
                this.ClosedShapeDialog.ipRoundRadius.Visible = false;
                this.ClosedShapeDialog.labelX3.Visible = false;
                this.ClosedShapeDialog.labelX4.Visible = false;
            }

            // Shadow is shown for rectangles and circles, but it is enabled only when the line is
            // solid and exactly width 1. Otherwise the combo is disabled and shows index 0.
            if (this.selectedComponent.ComponentType == "RECTANGLE" || this.selectedComponent.ComponentType == "CIRCLE" )
            {
                this.ClosedShapeDialog.labelX5.Visible = true;
                this.ClosedShapeDialog.cmbShadow.Visible = true;
                if (isLineWidth1 && isSolidLineType)
                {
                    this.ClosedShapeDialog.labelX5.Enabled = true;
                    this.ClosedShapeDialog.cmbShadow.Enabled = true;
                    this.ClosedShapeDialog.cmbShadow.SelectedIndex = this.selectedClosedComponent.Shadow;
                }
                else
                {
                    this.ClosedShapeDialog.labelX5.Enabled = false;
                    this.ClosedShapeDialog.cmbShadow.Enabled = false;
                    this.ClosedShapeDialog.cmbShadow.SelectedIndex = 0;
                }
            }
            else
            {
                // The combo stays disabled for every other shape, so SetDialogInformation always
                // stores Shadow 0 for them.
                this.ClosedShapeDialog.cmbShadow.Enabled = false;
                this.ClosedShapeDialog.cmbShadow.Visible = false;
                this.ClosedShapeDialog.labelX5.Visible = false;
                this.ClosedShapeDialog.labelX5.Enabled = false;
            }
        }

        #region Subscribe Events

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            this.ClosedShapeDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.ClosedShapeDialog.btnOk.Click += new EventHandler(btnOk_Click);
            // The round type handler enables the radius input for straight or curve and disables
            // it for none.
            this.ClosedShapeDialog.cmbRoundType.SelectedIndexChanged +=new EventHandler(cmbRoundType_SelectedIndexChanged);
            this.ClosedShapeDialog.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // All six line type buttons share one handler, and all four width buttons share
            // another. Both handlers tell the buttons apart only by their Name.
            this.ClosedShapeDialog.btnLineType1.Click += new EventHandler(btnCloseShapeLineType_Click);
            this.ClosedShapeDialog.btnLineType2.Click += new EventHandler(btnCloseShapeLineType_Click);
            this.ClosedShapeDialog.btnLineType3.Click += new EventHandler(btnCloseShapeLineType_Click);
            this.ClosedShapeDialog.btnLineType4.Click += new EventHandler(btnCloseShapeLineType_Click);
            this.ClosedShapeDialog.btnLineType5.Click += new EventHandler(btnCloseShapeLineType_Click);
            this.ClosedShapeDialog.btnLineType6.Click += new EventHandler(btnCloseShapeLineType_Click);
            this.ClosedShapeDialog.btnLineWidth1.Click += new EventHandler(btnCloseShapeLineWidth_Click);
            this.ClosedShapeDialog.btnLineWidth2.Click += new EventHandler(btnCloseShapeLineWidth_Click);
            this.ClosedShapeDialog.btnLineWidth3.Click += new EventHandler(btnCloseShapeLineWidth_Click);
            this.ClosedShapeDialog.btnLineWidth4.Click += new EventHandler(btnCloseShapeLineWidth_Click);

            // The position and size inputs run the inherited ipPoint_Leave handler when focus
            // leaves them.
            this.ClosedShapeDialog.ipCordX.Leave+= new EventHandler(this.ipPoint_Leave);
            this.ClosedShapeDialog.ipCordY.Leave+= new EventHandler(this.ipPoint_Leave);
            this.ClosedShapeDialog.ipSizeW.Leave+= new EventHandler(this.ipPoint_Leave);
            this.ClosedShapeDialog.ipSizeH.Leave+= new EventHandler(this.ipPoint_Leave);
              
        }
        /// <summary>
        /// Each constant must equal the Name of its DotNetBar button item, because the click
        /// handlers switch on the sender's Name. A button whose name matches no constant falls into
        /// the default case and changes nothing.
        /// </summary>
        const string BTNLINETYPE1 = "btnLineType1";
        const string BTNLINETYPE2 = "btnLineType2";
        const string BTNLINETYPE3="btnLineType3";
        const string BTNLINETYPE4 = "btnLineType4";
        const string BTNLINETYPE5 = "btnLineType5";
        const string BTNLINETYPE6 = "btnLineType6";
        const string BTNLINEWIDTH1 = "btnLineWidth1";
        const string BTNLINEWIDTH2 = "btnLineWidth2";
        const string BTNLINEWIDTH3 = "btnLineWidth3";
        const string BTNLINEWIDTH4 = "btnLineWidth4";



        /// <summary>
        /// Picking line type 1 (solid) offers shadow only if the width is already 1, and it enables
        /// widths 3 and 4. Any other type turns shadow off and disables widths 3 and 4.
        /// </summary>
        private void btnCloseShapeLineType_Click(object sender, EventArgs e)
        {
 
                       // The sender must be a ButtonItem; any other sender type throws
                       // InvalidCastException.
                       string n=((DevComponents.DotNetBar.ButtonItem)sender).Name;
                       // The flag is updated before the switch so that a later width click sees
                       // the new line type. This happens even for an unknown name, which sets it
                       // to false.
                       isSolidLineType = n == BTNLINETYPE1;
                       switch (n)
                       {
                           // solid line

                           case BTNLINETYPE1:
                          
                                    EnableDisableShadowCombo(isLineWidth1);
                                    ToggleLineTypeButtons(true);
                                  
                               
                               break;

                          // other line types
                           case BTNLINETYPE2:
                                EnableDisableShadowCombo(false);
                                ToggleLineTypeButtons(false);
                               break;
                           case BTNLINETYPE3:
                               EnableDisableShadowCombo(false);
                               ToggleLineTypeButtons(false);
                               break;
                           case BTNLINETYPE4:
                               EnableDisableShadowCombo(false);
                               ToggleLineTypeButtons(false);
                               break;
                           case BTNLINETYPE5:
                               EnableDisableShadowCombo(false);
                               ToggleLineTypeButtons(false);
                               break;
                           case BTNLINETYPE6:
                               EnableDisableShadowCombo(false);
                               ToggleLineTypeButtons(false);
                               break;

                           default:
                               break;
                       }

        }

       
        /// <summary>
        /// Width 1 offers shadow only if the line is solid. Width 2 turns shadow off but keeps line
        /// types 2 to 6 enabled, and widths 3 and 4 turn shadow off and disable those types. For
        /// example, clicking width 3 and then line type 1 sets isSolidLineType true, but shadow
        /// stays off because isLineWidth1 is false.
        /// </summary>
        private void btnCloseShapeLineWidth_Click(object sender, EventArgs e)
        {
 
            string n=((DevComponents.DotNetBar.ButtonItem)sender).Name;
            // As with line types, the flag is set before the switch, so any button other than
            // width 1 clears it.
            isLineWidth1 = n == BTNLINEWIDTH1;
            switch (n)
            {
                // line width 1
            
                case BTNLINEWIDTH1:
                   


                                EnableDisableShadowCombo(isSolidLineType);
                                ToggleLineWidthButtons(true);
                    
                             
                   
                    break;

                case BTNLINEWIDTH2:
               

                                EnableDisableShadowCombo(false);
                                ToggleLineWidthButtons(true);
                       

                    break;
                // other thick widths

                case BTNLINEWIDTH3:
              
                                EnableDisableShadowCombo(false);
                                ToggleLineWidthButtons(false);
                      

                    break;


                case BTNLINEWIDTH4:
            
                                EnableDisableShadowCombo(false);
                                ToggleLineWidthButtons(false);

                    break;

                default:
                    break;
            }
  
        }

        /// <summary>
        /// When disabled, the selection is reset to index 0 (none). When enabled, the current index
        /// is kept, so the user must pick a shadow again after it was reset.
        /// </summary>
        private void EnableDisableShadowCombo(bool isEnabled)
        {
            this.ClosedShapeDialog.labelX5.Enabled = isEnabled;
            this.ClosedShapeDialog.cmbShadow.Enabled = isEnabled;
            this.ClosedShapeDialog.cmbShadow.SelectedIndex = (!isEnabled) ? 0 : this.ClosedShapeDialog.cmbShadow.SelectedIndex;
        }

        /// <summary>
        /// Called from the width handler, this sets line type buttons 2 to 6, which leaves type 1
        /// always available.
        /// </summary>
        private void ToggleLineWidthButtons(bool isEnabled)
        {
           
            this.ClosedShapeDialog.btnLineType2.Enabled = isEnabled;
            this.ClosedShapeDialog.btnLineType3.Enabled = isEnabled;
            this.ClosedShapeDialog.btnLineType4.Enabled = isEnabled;
            this.ClosedShapeDialog.btnLineType5.Enabled = isEnabled;
            this.ClosedShapeDialog.btnLineType6.Enabled = isEnabled;

        }

        /// <summary>
        /// Called from the line type handler, this sets width buttons 3 and 4, which leaves widths
        /// 1 and 2 always available.
        /// </summary>
        private void ToggleLineTypeButtons(bool isEnabled)
        {


            this.ClosedShapeDialog.btnLineWidth3.Enabled = isEnabled;
            this.ClosedShapeDialog.btnLineWidth4.Enabled = isEnabled;
        }
        #endregion

        #region Events

        /// <summary>
        /// Handles the Click event of the btnOk control.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Captures the current bounds as the old boundary before any size changes, because
            // ResizePolyPoints scales from these values.
            update_rcOldBoundary(selectedClosedComponent);
            // The dialog values go into a clone first so that validation runs without touching the
            // real component. If validation fails, the dialog stays open and the component keeps
            // its old values.
            IComponent selectedComponentToUpdate = (ClosedShapeComponent)this.selectedClosedComponent.Clone();
            this.SetDialogInformation((ClosedShapeComponent)selectedComponentToUpdate);
            if (ValidateSize((ClosedShapeComponent)selectedComponentToUpdate))
            {
                // Once the values are valid, they are written into the real component, which is
                // edited in place.
                this.SetDialogInformation(this.selectedClosedComponent);
                WNVScreenEntityManager.Default.SetLastSelectedProperties(this.selectedClosedComponent);
                // Point scaling uses the boundary captured above and the new size that
                // SetDialogInformation has just written.
                ResizePolyPoints(selectedClosedComponent);
                this.ClosedShapeDialog.DialogResult = DialogResult.OK;
                ClosedShapeDialog.Close();
            }
            // This runs whether or not validation passed.
            WNVScreenEntityManager.Default.MainForm.SelectRibbonShapeStyleControls();
           
        }

        /// <summary>
        /// Sets the dialog information.
        /// </summary>
        public void SetDialogInformation(ClosedShapeComponent componenttoupdate)
        {
            // The base class copies the line settings; this method adds the fill color, color
            // label, pattern, shadow and rounding.
            base.SetDialogInformation(componenttoupdate);
            componenttoupdate.BackColor = this.ClosedShapeDialog.BackgroundColorPicker.SelectedColor;
            componenttoupdate.ColorText = ClosedShapeDialog.BackgroundColorPicker.Text;
            componenttoupdate.SpeclPattern = (int)this.ClosedShapeDialog.patternPicker.SelectedPattern;
            // A disabled or empty shadow combo always stores 0, so a shadow is saved only when it
            // was offered. Indexes 0 to 2 map directly onto the same Shadow values.
            if ((this.ClosedShapeDialog.cmbShadow.SelectedItem != null) && (this.ClosedShapeDialog.cmbShadow.Enabled == true))
            {
                if (this.ClosedShapeDialog.cmbShadow.SelectedIndex == 0)
                {
                    componenttoupdate.Shadow = 0;
                }
                else if (this.ClosedShapeDialog.cmbShadow.SelectedIndex == 2)
                {
                    componenttoupdate.Shadow = 2;
                }
                else if (this.ClosedShapeDialog.cmbShadow.SelectedIndex == 1)
                {
                    componenttoupdate.Shadow = 1;
                }
            }
            else
            {
                componenttoupdate.Shadow = 0;
            }
            // When no round type is selected, both rounding values stay untouched. Selecting none
            // stores RoundType 0 and keeps the old radius. Selecting curve (index 2) with radius
            // 15 stores RoundType 2 and RoundRadius 15.
            if (this.ClosedShapeDialog.cmbRoundType.SelectedItem != null)
            {
                if (this.ClosedShapeDialog.cmbRoundType.SelectedIndex == 0)
                {
                    componenttoupdate.RoundType = 0;
                }
                else
                {
                    componenttoupdate.RoundRadius = this.ClosedShapeDialog.ipRoundRadius.Value;
                    if (this.ClosedShapeDialog.cmbRoundType.SelectedIndex == 2)
                    {
                        componenttoupdate.RoundType = 2;
                    }
                    else
                    {
                        componenttoupdate.RoundType = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        public void btnCancel_Click(object sender, EventArgs e)
        {
            
            // Closing this way writes nothing from the dialog into the selected component.
            ClosedShapeDialog.DialogResult = DialogResult.Cancel;
            ClosedShapeDialog.Close();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the round type combo box.
        /// </summary>
        private void cmbRoundType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender must be a ComboBoxEx; only this combo is wired to the handler.
            ComboBoxEx cmb = (ComboBoxEx)sender;
            if (cmb.SelectedIndex == 0)
            {
                this.ClosedShapeDialog.ipRoundRadius.Enabled = false;
            }
            else
            {
                this.ClosedShapeDialog.ipRoundRadius.Enabled = true;
            }
        }


        /// <summary>
        /// Validate the geometry of a component with respect to screen width/height
        /// </summary>
        /// <param name="componenttoupdate"></param>
        /// <returns>true if the size is valid</returns>
        public bool ValidateSize(ClosedShapeComponent componenttoupdate)
        {

            // Returns false when the user must correct a value, and it moves focus to that input.
            // After the first failure, no further message is shown.
            bool isValidSize = true;

            /*
             * Rectangle's circular radius should be set with respect to component width and height.
             * Radius * 2 <= width and Radius * 2 <= height
            */
            System.Drawing.Size screenrSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
            // minX is the largest X at which the shape still fits the base screen, plus one. For
            // example, a 320-wide screen and a width of 100 give minX 221, so an X of 221 passes
            // and 222 fails. The same rule applies to minY with the height.
            int minX = screenrSize.Width - ClosedShapeDialog.ipSizeW.Value + 1;
            int minY = screenrSize.Height - ClosedShapeDialog.ipSizeH.Value + 1;
            if (componenttoupdate.ComponentType == "RECTANGLE" && componenttoupdate.RoundType != 0)
            {
                // The radius may be at most half the width and half the height. A 40 by 30
                // rectangle allows a radius of 15, while 16 fails because 32 exceeds 30.
                if (componenttoupdate.RoundRadius * 2 > componenttoupdate.Width || componenttoupdate.RoundRadius * 2 > componenttoupdate.Height)
                {
                    string strTitle = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECTANGLE_PROPERTIES_50");
                    MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INVALID_ROUND_RADIUS_MESSAGE_50"),
                                    strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ClosedShapeDialog.ipRoundRadius.Focus();
                    isValidSize = false;
                }
            }

            // An empty or out-of-range X raises a yes/no question. Answering Yes accepts the value
            // and validation still passes; answering No focuses X and fails. Because of the
            // else-if, Y is examined only when X raised no question.
            if ((((string.IsNullOrEmpty(this.ClosedShapeDialog.ipCordX.Text)) || (this.ClosedShapeDialog.ipCordX.Value > minX || this.ClosedShapeDialog.ipCordX.Value < 0)) && (isValidSize == true)))
            {
                if (MessageBox.Show(string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_X_50"), this.ClosedShapeDialog.ipCordX.MinValue, minX), this.ClosedShapeDialog.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    this.ClosedShapeDialog.ipCordX.Focus();
                    isValidSize = false;
                }
            }
            else if ((((string.IsNullOrEmpty(this.ClosedShapeDialog.ipCordY.Text)) || (this.ClosedShapeDialog.ipCordY.Value > minY || this.ClosedShapeDialog.ipCordY.Value < 0)) && (isValidSize == true)))
            {
                if (MessageBox.Show(string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_Y_50"), this.ClosedShapeDialog.ipCordY.MinValue, minY), this.ClosedShapeDialog.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    this.ClosedShapeDialog.ipCordY.Focus();
                    isValidSize = false;
                }
            }



            return isValidSize;
        }
        /// <summary>
        /// Applies the dialog values to a clone and shows that clone on the active screen. The
        /// selected component itself is not changed.
        /// </summary>
        public void btnPreview_Click(object sender, EventArgs e)
        {
            update_rcOldBoundary(selectedClosedComponent);
            IComponent selectedComponentToUpdate = (ClosedShapeComponent)this.selectedComponent.Clone();
            this.SetDialogInformation((ClosedShapeComponent)selectedComponentToUpdate);
            if (ValidateSize((ClosedShapeComponent)selectedComponentToUpdate))
            {
                isPolygonPreview = true;
                // Points are scaled from the boundary captured at the start of this method to the
                // clone's new size.
                ResizePolyPoints((ClosedShapeComponent)selectedComponentToUpdate);
                // The old boundary now holds the clone's bounds. OK captures it again from the
                // real component before it scales points.
                update_rcOldBoundary((ClosedShapeComponent)selectedComponentToUpdate);
                EditShapeCommand command = new EditShapeCommand();

                if (selectedComponentToUpdate is ClosedShapeComponent || selectedComponentToUpdate.ComponentType == "POLYLINE")
                {
                    command.UpdateBrush(selectedComponentToUpdate);
                }

                ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).UpdateComponent(selectedComponentToUpdate);
                WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);
            }
        }

        /// <summary>
        /// Equilateral shapes get freshly computed vertices. For every other shape, each existing
        /// point is scaled from the old boundary to the new one.
        /// </summary>
        private void ResizePolyPoints(ClosedShapeComponent ShapeComp)
        {
            RectangleF newBound = new RectangleF(ShapeComp.StartPoint.X, ShapeComp.StartPoint.Y, ShapeComp.Width, ShapeComp.Height);
            if (WNVScreenEntityManager.Default.IsEquilateralPolygonDrawObject(ShapeComp))
            {
                // The first vertex is the top middle of the bounding box, and the others are this
                // point rotated about the box center in equal steps. The radius is half the box
                // height, so the vertices fit the box when height equals width, which
                // DisableHeight keeps for these types.
                Point startPointOfShape = new Point((int)(newBound.X + (newBound.Width / 2)), (int)(newBound.Y));
                int totaSides = WindOINV3.CDC.Helper.GetPolygonSides(ShapeComp.ComponentType);
                List<System.Drawing.Point> polyPoints = new List<System.Drawing.Point>();
                Point centerPoint = new Point((int)(newBound.X + (newBound.Width / 2)), (int)(newBound.Y + (newBound.Height / 2)));
                // The cast truncates the step to whole degrees. If GetPolygonSides returns 6, the
                // step is 60, and the loop adds points at -60 through -300, giving six vertices in
                // all.
                int rotateAngle = (int)(360d / totaSides);
                polyPoints.Add(startPointOfShape);
                for (int j = rotateAngle; j < 360; j = j + rotateAngle)
                {
                    Point rotatedPoint = WindOINV3.CDC.Helper.RotatePoint(startPointOfShape, centerPoint, -j);
                    polyPoints.Add(rotatedPoint);
                }
                ShapeComp.PolyPoints = polyPoints.ToArray();
            }
            else
            {
                // The scale factors compare the new size with the old size stored by
                // update_rcOldBoundary, and each point keeps its scaled offset from the top-left
                // corner. For example, with an old box at X 10, width 100, a new box at X 20, and
                // GetRatio giving 0.5, a point at X 60 moves to 20 + 0.5 * 50 = 45.
                float newScaleFactorX = Helper.GetRatio((int)newBound.Width, (int)iOldWidth);
                float newScaleFactorY = Helper.GetRatio((int)newBound.Height, (int)iOldHeight);
                {
                    // Shapes without a point array are left as they are.
                    if (ShapeComp.PolyPoints != null)
                        for (int j = 0; j < ShapeComp.PolyPoints.Length; j++)
                        {
                            // Convert.ToInt32 rounds to the nearest integer, with halves going to
                            // the even value, rather than truncating.
                            ShapeComp.PolyPoints[j].X = System.Convert.ToInt32(newBound.Left + (newScaleFactorX * (ShapeComp.PolyPoints[j].X - rcOldBoundary.Left)));
                            ShapeComp.PolyPoints[j].Y = System.Convert.ToInt32(newBound.Top + (newScaleFactorY * (ShapeComp.PolyPoints[j].Y - rcOldBoundary.Top)));
                        }
                }
            }
        }

        /// <summary>
        /// Copies the component's position and size into the inherited old boundary fields. This
        /// must run before the component's size changes, because ResizePolyPoints scales relative
        /// to these values.
        /// </summary>
        public void update_rcOldBoundary(ClosedShapeComponent shapeComp)
        {
            rcOldBoundary.X = shapeComp.StartPoint.X;
            rcOldBoundary.Y = shapeComp.StartPoint.Y;
            rcOldBoundary.Width = shapeComp.Width ;
            rcOldBoundary.Height = shapeComp.Height ;
            iOldWidth = rcOldBoundary.Width;
            iOldHeight = rcOldBoundary.Height;
        }
        /// <summary>
        /// For equilateral shapes, the height input is disabled and kept equal to the width. The
        /// width is capped at the screen's shorter side plus one, so an 800 by 480 screen gives a
        /// maximum width of 481.
        /// </summary>
        private void DisableHeight()
        {           
            if (selectedComponent.ComponentType == "TRIANGLE" || selectedComponent.ComponentType == "DIAMOND" || selectedComponent.ComponentType == "PENTAGON" || selectedComponent.ComponentType == "HEXAGON" || selectedComponent.ComponentType == "OCTAGON")
            {
                this.ClosedShapeDialog.lblH.Enabled = false;
                this.ClosedShapeDialog.ipSizeH.Enabled = false;
                // This handler is subscribed only for the equilateral types, so other shapes keep
                // width and height independent.
                this.ClosedShapeDialog.ipSizeW.ValueChanged += new EventHandler(ipSizeW_ValueChanged);
                System.Drawing.Size screenrSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
                int minwidthheight = (screenrSize.Width >= screenrSize.Height) ? screenrSize.Height : screenrSize.Width;
                this.ClosedShapeDialog.ipSizeW.MaxValue = minwidthheight + 1;
            }

        }

        /// <summary>
        /// Copies the width text into the height input on every change, which keeps the box square.
        /// An empty width leaves the height as it was.
        /// </summary>
        private void ipSizeW_ValueChanged(object sender, EventArgs e)
        {
            if (this.ClosedShapeDialog.ipSizeW.Text != string.Empty)
            {
                this.ClosedShapeDialog.ipSizeH.Text = this.ClosedShapeDialog.ipSizeW.Text;
            }
        }
        #endregion
    }
}
