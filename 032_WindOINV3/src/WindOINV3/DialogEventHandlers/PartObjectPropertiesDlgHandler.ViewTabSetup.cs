/*
 * Builds and fills the View tab of the part object properties dialog from the part's label data
 * (`newPartLabelCDC`). `CreateCustomColorPickerControls` adds six colour pickers to the tab's
 * layout panels. `SetViewPageInformation` then reads the image type, colours, blink state,
 * position and size into the controls and sets the shared fields `m_OffPictureID`,
 * `m_OnPictureID`, `m_StandardImageID`, `m_ShowDefaultRepresentation` and `m_DefaultPartLabelCDC`.
 * `SetProperRanges` and its selector switch / potentiometer variant set the min and max limits of
 * the size and position inputs. For those two part types,
 * `AddViewTabForSelecterSwitchAndPotentiometer` creates the tab and runs these steps in order, and
 * the browse handler swaps the representation and resets the size.
 */
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.ProjectDB;
using DevComponents.DotNetBar;
#region REVIEWED
namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This class has the necessary code in order to perform its task on Part object 
    /// properties dialog
    /// </summary>
    public partial class PartObjectPropertiesDlgHandler
    {
        #region Methods
        #region UIHelperFunctions
        /// <summary>
        /// Create a Custom color picker control on View tab
        /// </summary>
        protected void CreateCustomColorPickerControls()
        {
            // Slider color
            viewPropertiesTabPage.sliderColor = new CustomColorPicker();
            // Each picker goes into column 1 of its layout panel (the arguments are control,
            // column, row). The slider picker takes row 0 and the plate picker row 1.
            viewPropertiesTabPage.SliderTablePanel.Controls.Add(viewPropertiesTabPage.sliderColor,
                1, 0);
            // These TabIndex values (8, 10, 14, 16, 25, 27) place the pickers in the keyboard tab
            // order among the tab page's other controls.
            viewPropertiesTabPage.sliderColor.TabIndex = 8;
            // Plate color
            viewPropertiesTabPage.plateColor = new CustomColorPicker();
            viewPropertiesTabPage.SliderTablePanel.Controls.Add(viewPropertiesTabPage.plateColor,
                1, 1);
            viewPropertiesTabPage.plateColor.TabIndex = 10;
            // OFF Frame Foreground
            viewPropertiesTabPage.foreColorOff = new CustomColorPicker(); 
            // OFF frame pickers follow the same grid pattern: foreground in column 1 row 0,
            // background in column 1 row 1 of `offLayoutPanel`.
            viewPropertiesTabPage.offLayoutPanel.Controls.Add(
                 viewPropertiesTabPage.foreColorOff, 1, 0);
            viewPropertiesTabPage.foreColorOff.TabIndex = 14;
            // OFF Frame Background
            viewPropertiesTabPage.backColorOff = new CustomColorPicker();
            viewPropertiesTabPage.offLayoutPanel.Controls.Add(
                viewPropertiesTabPage.backColorOff, 1, 1);
            viewPropertiesTabPage.backColorOff.TabIndex = 16;
            // On frame ForeGround
            viewPropertiesTabPage.foreColorOn = new CustomColorPicker();
            // ON frame pickers mirror the OFF layout inside `onLayoutPanel`.
            viewPropertiesTabPage.onLayoutPanel.Controls.Add(
                  viewPropertiesTabPage.foreColorOn, 1, 0);
            viewPropertiesTabPage.foreColorOn.TabIndex = 25;
            // On frame Background
            viewPropertiesTabPage.backColorOn = new CustomColorPicker();
            viewPropertiesTabPage.onLayoutPanel.Controls.Add(
                  viewPropertiesTabPage.backColorOn, 1, 1);
            viewPropertiesTabPage.backColorOn.TabIndex = 27;
        }

        /// <summary>
        /// Initializes all the controls of ViewPages
        /// </summary>
        public virtual void SetViewPageInformation()
        {
            // A fresh `m_ImageRAC` is created with the Standard image setting on every call, so
            // earlier image browsing state is discarded.
            m_ImageRAC = new RACCDC();
            m_ImageRAC.EImage = eImage.Standard;
            // Store the default part image data for resetting.
            m_DefaultPartLabelCDC = new PartLabelCDC(newPartLabelCDC);
            // Default representation data is written into the new instance, not into
            // `newPartLabelCDC`, so the values being edited keep their current image data.
            RepresentationManager.Default.FillDeafaultRepresentationDataInCDC(m_DefaultPartLabelCDC);
            // Starts false. Only the picture, no-image and group-image branches below set it to
            // true; the standard-image branch leaves it false.
            m_ShowDefaultRepresentation = false;

            // The branch on ImageType chooses the checked radio button and the image IDs to keep.
            // An ImageType outside these four cases leaves the radios and the three ID fields as
            // they were.
            if (newPartLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
            {
                // A standard image has no picture IDs, so both are zeroed and the OFF image ID is
                // kept as the standard representation ID.
                m_OffPictureID = 0;
                m_OnPictureID = 0;
                m_StandardImageID = newPartLabelCDC.OFFImageID;
                RepresentationManager.Default.SetupRepresentationForCommonViewPropertyPage(newPartLabelCDC, eModel.NONE);
                viewPropertiesTabPage.rdoStandard.Checked = true;
                EnableDisableOffOnControls(true);
            }
            else if (newPartLabelCDC.ImageType == eImageType.E_PICTURE_IMAGE)
            {
                // For a picture image the label's OFF/ON IDs are picture IDs. The standard ID is
                // therefore taken from the defaults copy instead of from the label.
                m_OffPictureID = newPartLabelCDC.OFFImageID;
                m_OnPictureID = newPartLabelCDC.ONImageID;
                m_StandardImageID = m_DefaultPartLabelCDC.OFFImageID;
                m_ShowDefaultRepresentation = true;
                viewPropertiesTabPage.rdoPicture.Checked = true;
                EnableDisableOffOnControls(false);
                // This check reads `initialPartLabelCDC`, while the group-image branch below
                // checks `newPartLabelCDC`.
                if (initialPartLabelCDC.EntityType == eEntityType.E_KEYBUTTON)
                {
                    // Moving the checkbox onto the tab page changes what its Location is relative
                    // to, so the panel's offset plus 3 and 20 pixels is added. Example: checkbox
                    // at (10,5) in a panel at (100,200) ends at (113,225).
                    viewPropertiesTabPage.chkNotDisplayImage.Parent = viewPropertiesTabPage;
                    viewPropertiesTabPage.chkNotDisplayImage.Location = new System.Drawing.Point(
                        viewPropertiesTabPage.chkNotDisplayImage.Location.X + viewPropertiesTabPage.offGroupPanel.Location.X + 3,
                        viewPropertiesTabPage.chkNotDisplayImage.Location.Y + viewPropertiesTabPage.offGroupPanel.Location.Y + 20);
                    viewPropertiesTabPage.chkNotDisplayImage.BringToFront();
                    viewPropertiesTabPage.chkNotDisplayImage.Enabled = true;
                }
                // `ImageState` picks whether the ON or OFF picture is previewed. The width and
                // height inputs are always sized from the OFF picture.
                if (ImageState)
                {
                    SetOnOffPicture(newPartLabelCDC.ONImageID);
                }
                else
                {
                    SetOnOffPicture(newPartLabelCDC.OFFImageID);
                }
                SetWidthAndHeightInNumericUpDown(newPartLabelCDC.OFFImageID);
            }
            else if (newPartLabelCDC.ImageType == eImageType.E_NO_IMAGE)
            {
                // With no image, the picture IDs are cleared and the OFF/ON frame controls are
                // disabled, as in the picture case.
                m_OffPictureID = 0;
                m_OnPictureID = 0;
                EnableDisableOffOnControls(false);
                viewPropertiesTabPage.rdoNone.Checked = true;

                // Hide the browse button for plate (group or single objects) and for Display
                if ((!newPartLabelCDC.IsGroupObjectProperty) || IsDisplayObject())
                {
                    viewPropertiesTabPage.btnBrowse.Visible = false;
                }

                // The end point is saved before the representation setup call and restored after
                // it. Width and height computed further down therefore still come from the label's
                // own bounds.
                Point pt = new Point(newPartLabelCDC.ptEnd.X, newPartLabelCDC.ptEnd.Y);
                m_StandardImageID = newPartLabelCDC.OFFImageID;
                m_ShowDefaultRepresentation = true;
                RepresentationManager.Default.SetupRepresentationForCommonViewPropertyPage(newPartLabelCDC, eModel.NONE);
                newPartLabelCDC.ptEnd = pt;
                
                // we are doing this here as this option is selected
                viewPropertiesTabPage.pBoxIcon.Image = null;
            }
            else if(newPartLabelCDC.ImageType == eImageType.kImageTypeGroupImageMode)
            {
                // Group image mode locks the OFF/ON selection, browsing and the OFF panel but
                // leaves blink editable.
                viewPropertiesTabPage.rdoOff.Enabled = false;
                viewPropertiesTabPage.rdoOn.Enabled = false;
                viewPropertiesTabPage.btnBrowse.Enabled = false;
                viewPropertiesTabPage.offGroupPanel.Enabled = false;

                // Hide the browse button for Display
                if (IsDisplayObject())
                {
                    viewPropertiesTabPage.btnBrowse.Visible = false;
                }

                viewPropertiesTabPage.chkBlink.Enabled = true;
                EnableDisableOffOnControls(false);
                if(newPartLabelCDC.EntityType == eEntityType.E_KEYBUTTON)
                {
                    //detach from one panel and attach it to viewpage.
                    //Also setting location to show it on view page
                    if (viewPropertiesTabPage.chkNotDisplayImage.Parent != viewPropertiesTabPage)
                    {
                        viewPropertiesTabPage.chkNotDisplayImage.Parent = viewPropertiesTabPage;
                        viewPropertiesTabPage.chkNotDisplayImage.Location = new System.Drawing.Point(
                            viewPropertiesTabPage.chkNotDisplayImage.Location.X + viewPropertiesTabPage.offGroupPanel.Location.X + 3,
                            viewPropertiesTabPage.chkNotDisplayImage.Location.Y + viewPropertiesTabPage.offGroupPanel.Location.Y + 20);
                    }
                    viewPropertiesTabPage.chkNotDisplayImage.BringToFront();
                    viewPropertiesTabPage.chkNotDisplayImage.Enabled = true;
                }
                m_ShowDefaultRepresentation = true;
            }


            // Whatever the image type, the tab opens with the OFF state selected.
            viewPropertiesTabPage.rdoOff.Checked = true;

            // Frame colours and patterns are copied for every image type, even those whose frame
            // controls were disabled above.
            viewPropertiesTabPage.foreColorOff.SelectedColor = newPartLabelCDC.OffOrFlangeForeColor;
            viewPropertiesTabPage.backColorOff.SelectedColor = newPartLabelCDC.OffOrFlangeBackColor;
            viewPropertiesTabPage.offPatternPicker.SelectedPattern = newPartLabelCDC.OffOrFlangePattern;

            viewPropertiesTabPage.foreColorOn.SelectedColor = newPartLabelCDC.OnOrSwitchForeColor;
            viewPropertiesTabPage.backColorOn.SelectedColor = newPartLabelCDC.OnOrSwitchBackColor;
            viewPropertiesTabPage.OnPatternPicker.SelectedPattern = newPartLabelCDC.OnOrSwitchPattern;

            // Both plate pickers show the same `PlateColor` value.
            viewPropertiesTabPage.customClrPkrPlateColor.SelectedColor = newPartLabelCDC.PlateColor;
            viewPropertiesTabPage.plateColor.SelectedColor = newPartLabelCDC.PlateColor;
            // Part with slider do not have knob color.
            // Slider color to be set.
            if (newPartLabelCDC.EntityType == eEntityType.E_POTENTIOMETER)
            {
                viewPropertiesTabPage.sliderColor.SelectedColor = newPartLabelCDC.SliderColor;
            }
            else
            {
                viewPropertiesTabPage.sliderColor.SelectedColor = newPartLabelCDC.KnobColor;
            }
            
            // Maps the three-state blink flag onto the checkbox. Any other `IsBlink` value leaves
            // `chkBlink` unchanged.
            if (newPartLabelCDC.IsBlink == eCheckState.E_CHECKED)
            {
                viewPropertiesTabPage.chkBlink.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else if (newPartLabelCDC.IsBlink == eCheckState.E_UNCHECKED)
            {
                viewPropertiesTabPage.chkBlink.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            else if (newPartLabelCDC.IsBlink == eCheckState.E_DIMMED_CHECKED)
            {
                viewPropertiesTabPage.chkBlink.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            }
            // Set unconditionally here. For parts other than selector switches and potentiometers,
            // these values are overwritten just below with the -1 handling.
            viewPropertiesTabPage.ipCordX.Value = newPartLabelCDC.ptStart.X;
            viewPropertiesTabPage.ipCordY.Value = newPartLabelCDC.ptStart.Y;
            // Code for mixed objects
            if (newPartLabelCDC.EntityType != eEntityType.E_SELECTORSWITCH &&
                newPartLabelCDC.EntityType != eEntityType.E_POTENTIOMETER)
            {
                // A coordinate of -1 is shown as an empty field: Value is set to 0 first and then
                // the control text is cleared. Example: ptStart (-1, 40) shows a blank X and a Y
                // of 40.
                if (newPartLabelCDC.ptStart.X == -1)
                {
                    viewPropertiesTabPage.ipCordX.Value = 0;
                     ((Control)viewPropertiesTabPage.ipCordX).Text = null;
                }
                else
                {
                    viewPropertiesTabPage.ipCordX.Value = newPartLabelCDC.ptStart.X;
                }
                if (newPartLabelCDC.ptStart.Y == -1)
                {
                    viewPropertiesTabPage.ipCordY.Value = 0; 
                    ((Control)viewPropertiesTabPage.ipCordY).Text = null;
                }
                else
                {
                    viewPropertiesTabPage.ipCordY.Value = newPartLabelCDC.ptStart.Y;
                }
                // Group objects store width and height separately. The input shows the stored
                // value plus 1 (GroupWidth 99 shows 100), and -1 leaves the field empty.
                if (newPartLabelCDC.IsGroupObjectProperty)
                {
                    if (newPartLabelCDC.GroupWidth == -1)
                    {
                        viewPropertiesTabPage.ipSizeW.Value = 0;
                        ((Control)viewPropertiesTabPage.ipSizeW).Text = null;
                    }
                    else
                    {
                        viewPropertiesTabPage.ipSizeW.Value = newPartLabelCDC.GroupWidth + 1;
                    }
                    if (newPartLabelCDC.GroupHeight == -1)
                    {
                        viewPropertiesTabPage.ipSizeH.Value = 0;
                        ((Control)viewPropertiesTabPage.ipSizeH).Text = null;
                    }
                    else
                    {
                        viewPropertiesTabPage.ipSizeH.Value = newPartLabelCDC.GroupHeight + 1;
                    }
                }
                else
                {
                    // Bounds are inclusive, so size is end minus start plus 1. Example: start
                    // (10,20), end (109,59) gives width 100 and height 40.
                    viewPropertiesTabPage.ipSizeW.Value = newPartLabelCDC.ptEnd.X - newPartLabelCDC.ptStart.X + 1;
                    viewPropertiesTabPage.ipSizeH.Value = newPartLabelCDC.ptEnd.Y - newPartLabelCDC.ptStart.Y + 1;
                }
            }
            // Bar chart set space between two bars
            if (newPartLabelCDC.EntityType == eEntityType.E_BARCHART)
            {
                // Bar chart labels are read as `BarChartCDC`, and `SpaceBetweenBars` is truncated
                // to an int. `SetProperRanges` limits this input to 0–100.
                viewPropertiesTabPage.ipSpaceBetweenBars.Value = (int)(newPartLabelCDC as BarChartCDC).SpaceBetweenBars;
            }
        }

        /// <summary>
        /// Sets the limits of the size, position and bar spacing inputs. Minimum size depends on
        /// the image type, and maximum size comes from the base screen dimensions.
        /// </summary>
        protected virtual void SetProperRanges()
        {
            Representation rep = null;
            // The part's current name must be set before `GetPartCurrentName` is used for the
            // representation lookup below.
            RepresentationManager.Default.SetPartCurrentName(newPartLabelCDC.EntityType);

            // Image type Picture and None we cannot use representation hence we specify value of 1
            if (newPartLabelCDC.ImageType == eImageType.E_PICTURE_IMAGE ||
                newPartLabelCDC.ImageType == eImageType.E_NO_IMAGE)
            {
                // Starts at 1×1; the helper may raise it for the entity type through the ref
                // parameter.
                Size minSize = new Size(1, 1);
                Helper.GetMinSizeForPicAndNone(newPartLabelCDC.EntityType, ref minSize);
                viewPropertiesTabPage.ipSizeW.MinValue = minSize.Width;
                viewPropertiesTabPage.ipSizeH.MinValue = minSize.Height;
            }
            else if (newPartLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
            {
                // An OFF image ID of 0 skips the lookup, so `rep` stays null and both minimums
                // fall back to 1.
                if (newPartLabelCDC.OFFImageID != (ushort)0)
                {
                    rep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(
                        RepresentationManager.Default.GetPartCurrentName(),
                        newPartLabelCDC.OFFImageID);
                }
                viewPropertiesTabPage.ipSizeW.MinValue = (rep == null) ? 1 : rep.MinSize.Width;
                viewPropertiesTabPage.ipSizeH.MinValue = (rep == null) ? 1 : rep.MinSize.Height;
            }
            // Setting MaxValue and Min value
            System.Drawing.Size widthHeight =
                ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
            // Maximum size is the base screen size plus 1, matching the inclusive +1 used for
            // sizes elsewhere. Example: an 800×480 base screen allows up to 801×481.
            viewPropertiesTabPage.ipSizeW.MaxValue = widthHeight.Width + 1;
            viewPropertiesTabPage.ipSizeH.MaxValue = widthHeight.Height + 1;
            viewPropertiesTabPage.ipCordX.MinValue = 0;
            // Coordinates range from 0 to `short.MaxValue` (32767).
            viewPropertiesTabPage.ipCordX.MaxValue = short.MaxValue;
            viewPropertiesTabPage.ipCordY.MinValue = 0;
            viewPropertiesTabPage.ipCordY.MaxValue = short.MaxValue;
            // Bar spacing is limited to 0–100.
            viewPropertiesTabPage.ipSpaceBetweenBars.MinValue = 0;
            viewPropertiesTabPage.ipSpaceBetweenBars.MaxValue = 100;
        }

        /// <summary>
        /// Show Picture RAC grid OR Image Family Manager and check for proper selected picture or component flange
        /// and sets the image property of picture box.
        /// </summary>
        /// <param name="partLabelCDCLocalCopy"></param>
        protected void OnBrawseButtonClkPotentiometerAndSelSwitch(PartLabelCDC partLabelCDCLocalCopy)
        {
            // The browser dialog works on its own data object built from the local copy. Its
            // Result is checked straight after the handler is constructed.
            ViewBrowserCDC viewBrowserCDC = new ViewBrowserCDC(partLabelCDCLocalCopy);
            RepresentationManager.Default.UpdatePartImageNameInCDC(viewBrowserCDC, eModel.NONE);
            ViewBrowserDlgHandler viewBrowserimpForm = new ViewBrowserDlgHandler(viewBrowserCDC, "", eModel.X2020);
            if (viewBrowserimpForm.Result == DialogResult.OK)
            {
                // Image data and bounds are copied back only when the chosen IDs differ. Both ON
                // and OFF IDs take the browser's OFF ID, and the representation is set up again
                // for the new image.
                if (partLabelCDCLocalCopy.OFFImageID != viewBrowserCDC.OFFImageID || partLabelCDCLocalCopy.ONImageID != viewBrowserCDC.ONImageID)
                {
                    partLabelCDCLocalCopy.ONImageID = partLabelCDCLocalCopy.OFFImageID = viewBrowserCDC.OFFImageID;

                    partLabelCDCLocalCopy.ptStart = viewBrowserCDC.ptStart;
                    partLabelCDCLocalCopy.ptEnd = viewBrowserCDC.ptEnd;

                    RepresentationManager.Default.SetupRepresentationForCommonViewPropertyPage(partLabelCDCLocalCopy, eModel.NONE);
                }

                // Even when the IDs are unchanged, this builds an ImageList for the current
                // representation and stores it under the browser's current appearance style.
                PartObjectOnOffImageData data = new PartObjectOnOffImageData();
                Size portValidSize = new Size();
                // Uses whichever representation the most recent setup call made current, which is
                // the one just chosen when the IDs changed.
                portValidSize.Width = RepresentationManager.Default.CurrentRepOnCommonViewPropertyPage.DefaultSize.Width;
                portValidSize.Height = RepresentationManager.Default.CurrentRepOnCommonViewPropertyPage.DefaultSize.Height;

                // Example: a default size of 50×40 with a factor of 2.0 gives a 100×80 image list.
                double dillationFactorForOrgImages = Helper.GetAspectRatioToFitBiggerImagesInImageList(portValidSize);
                //Resize the image size to fit in DefaultLargeSize images

                int imgWidth = (int)(portValidSize.Width * dillationFactorForOrgImages);
                int imgheight = (int)(portValidSize.Height * dillationFactorForOrgImages);

                ImageList imgList = new ImageList();
                imgList.ImageSize = new Size(imgWidth, imgheight);

                data.m_ImageListOfOnState = imgList;
                viewBrowserCDC.AppearenceStyleToImageData[viewBrowserCDC.CurrentAppearanceStyleVB] = data;
                ResetSizeForPotentiometerAndSelSwitch(partLabelCDCLocalCopy);
            }
        }

        #region PotentioMeterAndSelSwitchHelpers
        /// <summary>
        /// Resets the size controls to the default size of the current representation
        /// and recalculates the ranges
        /// </summary>
        /// <param name="partLabelCDCLocalCopy"></param>
        protected void ResetSizeForPotentiometerAndSelSwitch(PartLabelCDC partLabelCDCLocalCopy)
        {
            // Size inputs get the representation's default size plus 1, matching the inclusive
            // size convention.
            viewPropertiesTabPage.ipSizeW.Value = RepresentationManager.Default.CurrentRepOnCommonViewPropertyPage.DefaultSize.Width + 1;
            viewPropertiesTabPage.ipSizeH.Value = RepresentationManager.Default.CurrentRepOnCommonViewPropertyPage.DefaultSize.Height + 1;
            // The preview is repainted, and the ranges are recalculated because a new
            // representation can have a different minimum size.
            viewPropertiesTabPage.pBoxIcon.Invalidate();
            SetProperRangesforSelectorSwitchAndPotentiometer(partLabelCDCLocalCopy);
        }

        /// <summary>
        /// Add View tab for SelectorSwitch and Potentiometer
        /// </summary>
        /// <param name="partLabelCDCLocalCopy"></param>
        /// <param name="selectedComponent"></param>
        protected void AddViewTabForSelecterSwitchAndPotentiometer(PartLabelCDC partLabelCDCLocalCopy, WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent selectedComponent)
        {
            // The order matters here. The pickers must exist before `SetViewTabInformation`
            // assigns their colours, ranges are set before the values, and events are subscribed
            // only after the controls are filled.
            viewPropertiesTabPage = new CommonViewPropertiesTabPage();
            CreateTabPage(ref viewTbItem, ref viewTbCtrlPanel, viewPropertiesTabPage);
            viewTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(viewTbItem);
            CreateCustomColorPickerControls();
            SetProperRangesforSelectorSwitchAndPotentiometer(partLabelCDCLocalCopy);
            SetViewTabInformation(partLabelCDCLocalCopy, selectedComponent);
            ShowHideControls();
            ViewtabpageSubscribeEvents();
            // The OFF pattern picker is tied to the part type. The ON pattern picker always uses
            // "KEYBUTTON" for both part types.
            if (newPartLabelCDC.EntityType == eEntityType.E_SELECTORSWITCH)
            {
                viewPropertiesTabPage.offPatternPicker.SelectedComponent = "SELECTORSWITCH";
            }
            else if (newPartLabelCDC.EntityType == eEntityType.E_POTENTIOMETER)
            {
                viewPropertiesTabPage.offPatternPicker.SelectedComponent = "POTENTIOMETER";
            }
            viewPropertiesTabPage.OnPatternPicker.SelectedComponent = "KEYBUTTON";
            // The representation is set up again from the local copy once the tab has been filled.
            RepresentationManager.Default.SetupRepresentationForCommonViewPropertyPage(partLabelCDCLocalCopy, eModel.NONE);
        }

        /// <summary>
        /// Sets initial Min & Max values 
        /// </summary>
        protected void SetProperRangesforSelectorSwitchAndPotentiometer(PartLabelCDC partLabelCDCLocalCopy)
        {
            // Applies the same screen-based maximums as `SetProperRanges`. The minimum, however,
            // comes from the representation of the local copy's OFF image ID.
            RepresentationManager.Default.SetPartCurrentName(newPartLabelCDC.EntityType);
            // Setting MaxValue and Min value
            System.Drawing.Size widthHeight =
                ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
            viewPropertiesTabPage.ipSizeW.MaxValue = widthHeight.Width + 1;
            viewPropertiesTabPage.ipSizeH.MaxValue = widthHeight.Height + 1;
            viewPropertiesTabPage.ipCordX.MinValue = 0;
            viewPropertiesTabPage.ipCordX.MaxValue = short.MaxValue;
            viewPropertiesTabPage.ipCordY.MinValue = 0;
            viewPropertiesTabPage.ipCordY.MaxValue = short.MaxValue;
            Representation rep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(
            RepresentationManager.Default.GetPartCurrentName(),
            partLabelCDCLocalCopy.OFFImageID);
            // In case of potentio and Selecter switch we only display equivalent representation image
            // Hence we copy the min size to view control.
            // Note this min size is different for XL
            Size min = new Size();
            // With `UseAlternateFlange`, the representation's own MinSize is used. Otherwise the
            // representation is treated as a `ComplexRepresentation` and asked for its selector
            // switch/potentiometer minimum.
            if (newPartLabelCDC.UseAlternateFlange)
            {
                min = rep.MinSize;
            }
            else
            {
                min = (rep as ComplexRepresentation).GetMinSizeForSelectorSwitchPotentioMeter();
            }
            viewPropertiesTabPage.ipSizeW.MinValue = min.Width;
            viewPropertiesTabPage.ipSizeH.MinValue = min.Height;
        }

        /// <summary>
        /// Set View Tab Information
        /// </summary>
        /// <param name="partLabelCDCLocalCopy"></param>
        /// <param name="selectedComponent"></param>
        private void SetViewTabInformation(PartLabelCDC partLabelCDCLocalCopy, WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent selectedComponent)
        {
            // The general view page setup runs first. Position and size are then replaced by the
            // selected shape component's bounds, which are also written into the local copy.
            // Example: start (5,5), end (54,34) gives 50×30.
            SetViewPageInformation();
            partLabelCDCLocalCopy.ptStart = selectedComponent.StartPoint;
            partLabelCDCLocalCopy.ptEnd = selectedComponent.EndPoint;
            viewPropertiesTabPage.ipCordX.Value = partLabelCDCLocalCopy.ptStart.X;
            viewPropertiesTabPage.ipCordY.Value = partLabelCDCLocalCopy.ptStart.Y;
            viewPropertiesTabPage.ipSizeW.Value = partLabelCDCLocalCopy.ptEnd.X - partLabelCDCLocalCopy.ptStart.X + 1;
            viewPropertiesTabPage.ipSizeH.Value = partLabelCDCLocalCopy.ptEnd.Y - partLabelCDCLocalCopy.ptStart.Y + 1;
        }
        #endregion
        #endregion
        #endregion
    }
}
#endregion
