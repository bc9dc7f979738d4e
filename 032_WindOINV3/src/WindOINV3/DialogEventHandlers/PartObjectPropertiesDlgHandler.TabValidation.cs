/*
 * Checks the tabs of the part object properties dialog (view, trigger condition and visible
 * trigger condition) and writes accepted values back into newPartLabelCDC and
 * objTriggerConditionSettingCDC. Each check reports its outcome through the shared m_ValidateChild
 * flag rather than a return value. On a failure it selects the offending tab, shows a message box
 * and focuses the control to correct. ValidateViewTab runs the picture check first, then
 * ValidateCordinates followed by ValidateSize, and stores the coordinates only if the flag is
 * still true afterwards. The remaining methods load picture previews, record default picture sizes
 * per part type, and paint the representation preview.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using WindOINV3.CDC;
using WindOINV3.RepManager;
using WindOINV3.Common.Enums;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using TALVINIA.WNV.ExceptionManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.DialogManager;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.DialogEventHandlers
{
    // This is the Base dialog event handler class with the common member fields and methods.
    public partial class PartObjectPropertiesDlgHandler
    {
        #region Private Methods

        /// <summary>
        /// Decides only from initialPartLabelCDC.EntityType: physical buttons and the date, timer,
        /// clock and RTC types give false, and every other entity type gives true.
        /// </summary>
        private bool IsInputConditionApply(eEntityType entityType)
        {
            bool isApplicable = false;
            if (initialPartLabelCDC.EntityType == eEntityType.WNVPhysicalButton ||
                initialPartLabelCDC.EntityType == eEntityType.DateData ||
                initialPartLabelCDC.EntityType == eEntityType.CumulativeTimer ||
                initialPartLabelCDC.EntityType == eEntityType.DateTimeRTC ||
                initialPartLabelCDC.EntityType == eEntityType.PLCTimeRTC ||
                initialPartLabelCDC.EntityType == eEntityType.GP01TimeRTC ||
                initialPartLabelCDC.EntityType == eEntityType.ClockDisplay ||
                initialPartLabelCDC.EntityType == eEntityType.DateDisplay)
            {
                isApplicable = false;
            }
            else
            {
                isApplicable = true;
            }

            return isApplicable;
        }

        /// <summary>
        /// Does nothing unless the part uses keypad character input; it only ever sets
        /// m_ValidateChild to false, leaving the flag unchanged on success.
        /// </summary>
        protected virtual void ComfirmConditionTab()
        {
            string errMessage = string.Empty;
            if (initialPartLabelCDC.CharacterInputMethod == CharacterInputMethodType.Keypad)
            {
                // On failure the trigger condition tab is brought to the front before the message
                // so the user sees the field the error refers to.
                if (!ValidationTriggerCondition(objTriggerConditionSettingCDC, ref errMessage))
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = triggerConditionTbItem;
                    MessageBox.Show(errMessage, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    triggerConditionPropertiesTabPage.txtDevice.Focus();
                    m_ValidateChild = false;
                }
                else
                {
                    // Reached only when the trigger condition validated, so
                    // PopulatTriggerCondition never runs on a rejected condition.
                    PopulatTriggerCondition();
                }
            }
        }

        protected void ValidateViewTab()
        {
            // Reset to true first, because ValidateCordinates and ValidateSize only write the flag
            // when they find a problem.
            m_ValidateChild = true;

            // The ON/OFF picture check applies only when the part has an image type, the picture
            // radio button is selected and the part is not a physical button; a failure stops the
            // tab before any coordinate checks.
            if ((newPartLabelCDC.ImageType != eImageType.NotApplicable) && (viewPropertiesTabPage.rdoPicture.Checked)
                && (newPartLabelCDC.EntityType != eEntityType.WNVPhysicalButton)
                && !ValidateOnOffPictureSelection())
            {
                m_ValidateChild = false;
                return;
            }

            // Group object properties skip coordinate and size validation, and their start and end
            // points are left as they were.
            if (!newPartLabelCDC.IsGroupObjectProperty)
            {
                // Coordinates Validation
                ValidateCordinates();
                // Size Validation
                ValidateSize();

                // Coordinates are stored only if neither check rejected the input, or the user
                // answered Yes to a range warning.
                if (m_ValidateChild)
                {
                    newPartLabelCDC.ptStart = new Point(viewPropertiesTabPage.ipCordX.Value, viewPropertiesTabPage.ipCordY.Value);

                    // The end point is inclusive. For example X 10, Y 20, width 100 and height 50
                    // give ptEnd (109, 69).
                    newPartLabelCDC.ptEnd = new Point(viewPropertiesTabPage.ipCordX.Value + viewPropertiesTabPage.ipSizeW.Value - 1,
                        viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value - 1);


                    //Check box value -- Display Image
                    newPartLabelCDC.NotDisplayImage = viewPropertiesTabPage.chkNotDisplayImage.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                }
            }
        }

        #region Trigger consition methods for visible and enable

        protected void InitVisibleTriggerCondition()
        {
            // The tab data is copied into the trigger setting object before any checks, so the
            // checks below read the current values on the page.
            UpdateTriggerVisibleConditionTabDataInCDC();

            // Only DecimalData parts may leave the visible device empty. Every other entity type
            // goes straight to full validation.
            if (this.initialPartLabelCDC.EntityType == eEntityType.DecimalData)
            {
                string strVisibleTriggerType = triggerConditionPropertiesTabPage.cmbTriggerTypeVisible.SelectedItem.ToString();
                eTriggerType selectedVisibleTriggerType = GetSelectedTriggerType(strVisibleTriggerType);
                // A DecimalData part with a read-from-PLC (on screen change or at interval)
                // visible trigger and no device is not validated; its visible condition is cleared
                // and the method returns.
                if ((selectedVisibleTriggerType == eTriggerType.ReadFromPLCOnScreenChange ||
                     selectedVisibleTriggerType == eTriggerType.ReadFromPLCAtInterval)
                    && string.IsNullOrEmpty(triggerConditionPropertiesTabPage.txtDeviceVisible.Text))
                {
                    if (!string.IsNullOrEmpty(triggerConditionPropertiesTabPage.txtDeviceVisible.Text))
                    {
                        ConfirmVisibleTriggerCondition();
                    }
                    else
                    {
                        TriggerConditionManager.TriggerConditionManager.Default.ClearVisibleTriggerCondition(objTriggerConditionSettingCDC);
                        return;
                    }
                }
                else
                {
                    ConfirmVisibleTriggerCondition();
                }
            }
            else
            {
                ConfirmVisibleTriggerCondition();
            }
        }

        private void ConfirmVisibleTriggerCondition()
        {
            // Any earlier visible condition is cleared before validation, so a rejected condition
            // never stays registered from a previous confirm.
            TriggerConditionManager.TriggerConditionManager.Default.ClearVisibleTriggerCondition(objTriggerConditionSettingCDC);
            string errMessage = string.Empty;
            // The setting object is passed by ref, so the validator may replace
            // objTriggerConditionSettingCDC, and the lines after this call use whatever object it
            // returns.
            if (!ValidationTriggerVisibleCondition(ref objTriggerConditionSettingCDC, ref errMessage))
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = triggerConditionTbItem;
                MessageBox.Show(errMessage, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                triggerConditionPropertiesTabPage.txtDeviceVisible.Focus();
                m_ValidateChild = false;
            }
            else
            {
                string formattedCondition = objTriggerConditionSettingCDC.VisibleCondition;
                // Only the two interval trigger types get their visible condition reformatted. The
                // formatted string is written back before registration, so the registered
                // condition is the formatted one.
                if (eTriggerType.ReadFromPLCAtInterval == objTriggerConditionSettingCDC.VisibleTriggerType || eTriggerType.ReadFromPLCAtIntervalIfChanged == objTriggerConditionSettingCDC.VisibleTriggerType)
                {
                    TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerConditionForVisibleCondition(
                        ref formattedCondition, true, objTriggerConditionSettingCDC);
                    objTriggerConditionSettingCDC.VisibleCondition = formattedCondition;
                }

                // Registration happens only on the success path, after clearing and optional
                // formatting.
                RegisterTriggerCondtn(objTriggerConditionSettingCDC);
            }
        }

        #endregion

        protected void ValidateTriggerConditionTab()
        {            
            string errMessage = string.Empty;

            // Trigger validation runs in runtime mode, for command part objects, and for the
            // listed data entity types. For anything else the method does nothing and
            // m_ValidateChild keeps its previous value.
            if (newPartLabelCDC.CurrentMode == eCurrentMode.Runtime ||
                WNVScreenEntityManager.Default.IsPartObjectCommand(initialPartLabelCDC)
                || initialPartLabelCDC.EntityType == eEntityType.DecimalData
                || initialPartLabelCDC.EntityType == eEntityType.ConversionValue
                || initialPartLabelCDC.EntityType == eEntityType.CumulativeTimer
                || initialPartLabelCDC.EntityType == eEntityType.ScaledData
                || initialPartLabelCDC.EntityType == eEntityType.SerialTransferService
                )
            {

                #region Input Control Validations

                // The page values are pushed into objTriggerConditionSettingCDC first, because
                // ValidationTriggerCondition below checks that object, not the controls.
                UpdateTriggerConditionTabDataInCDC();

                string strInputTriggerType = triggerConditionPropertiesTabPage.cmbTriggerType.SelectedItem.ToString();
                eTriggerType selectedInputTriggerType = GetSelectedTriggerType(strInputTriggerType);

                if (initialPartLabelCDC.EntityType == eEntityType.DecimalData)
                {
                    // A DecimalData part reading from the PLC with an empty device gets a Yes/No
                    // warning instead of an error.
                    if ((selectedInputTriggerType == eTriggerType.ReadFromPLCOnScreenChange ||
                         selectedInputTriggerType == eTriggerType.ReadFromPLCAtInterval)
                        && string.IsNullOrEmpty(triggerConditionPropertiesTabPage.txtDevice.Text))
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = triggerConditionTbItem;

                        // Answering Yes accepts the tab as it is and returns at once, skipping the
                        // command and keypad checks below. Answering No refocuses the device box
                        // and fails the tab.
                        if (DialogResult.No == MessageBox.Show(errMessageDeviceEmpty, dialogTitleString,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        {
                            triggerConditionPropertiesTabPage.txtDevice.Focus();

                            m_ValidateChild = false;
                            return;
                        }
                        else
                        {
                            m_ValidateChild = true;
                            return;
                        }
                    }
                }
                
                // Command part objects with a press-to-enter, momentary, momentary NC or
                // maintained trigger must name a device. Other trigger types may leave it empty.
                if (WNVScreenEntityManager.Default.IsPartObjectCommand(initialPartLabelCDC) && string.IsNullOrEmpty(triggerConditionPropertiesTabPage.txtDevice.Text))
                {
                    if (selectedInputTriggerType == eTriggerType.PressToEnter ||
                        selectedInputTriggerType == eTriggerType.Momentary ||
                        selectedInputTriggerType == eTriggerType.MomentaryNC ||
                        selectedInputTriggerType == eTriggerType.Maintained)
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = triggerConditionTbItem;
                        triggerConditionPropertiesTabPage.txtDevice.Focus();
                        MessageBox.Show(errorEmptyDevice, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        m_ValidateChild = false;
                        return;
                    }
                }


                #endregion

                // The condition checks apply only to keypad input, so parts using another input
                // method pass this tab once the device checks above succeed.
                if (initialPartLabelCDC.CharacterInputMethod == CharacterInputMethodType.Keypad)
                {
                    #region Input Conitition Validations

                    // A disabled trigger type combo skips ValidationTriggerCondition entirely, and
                    // the flow falls through to populate the condition.
                    if (triggerConditionPropertiesTabPage.cmbTriggerType.Enabled &&
                        !ValidationTriggerCondition(objTriggerConditionSettingCDC, ref errMessage))
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = triggerConditionTbItem;

                        if (!string.IsNullOrEmpty(errMessage))
                        {
                            // When the validator reports an empty condition but a device has been
                            // typed, the user sees the invalid-condition resource message instead,
                            // because the device is present and the condition text is what is
                            // wrong.
                            if (errMessageConditionIsEmpty == errMessage && !string.IsNullOrEmpty(triggerConditionPropertiesTabPage.txtDevice.Text))
                            {
                                MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager
                                .Default.GetMLString("WNV_TRIGGER_INVALIDCONDITION_ERROR_50"),
                                dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);

                            }

                            else

                            {
                                MessageBox.Show(errMessage, dialogTitleString,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        // For KeypadRepeat the period spin box receives focus, since the error
                        // concerns the repeat period rather than the device.
                        if (objTriggerConditionSettingCDC.InputTriggerType == eTriggerType.KeypadRepeat)
                        {
                            triggerConditionPropertiesTabPage.ipspinPeriod.Focus();
                        }
                        else
                        {
                            triggerConditionPropertiesTabPage.txtDevice.Focus();
                        }

                        m_ValidateChild = false;
                        return;
                    }

                    // This repeats the outer entity type test without the runtime-mode clause. A
                    // runtime part of another type reaches PopulatTriggerCondition without the
                    // flag being set here.
                    if (WNVScreenEntityManager.Default.IsPartObjectCommand(initialPartLabelCDC) || initialPartLabelCDC.EntityType == eEntityType.DecimalData || initialPartLabelCDC.EntityType == eEntityType.ConversionValue || initialPartLabelCDC.EntityType == eEntityType.CumulativeTimer || initialPartLabelCDC.EntityType == eEntityType.ScaledData || initialPartLabelCDC.EntityType == eEntityType.SerialTransferService)
                    {
                        m_ValidateChild = true;
                    }

                    PopulatTriggerCondition();

                    #endregion
                }
            }
        }


        private void ValidateSize()
        {
            // Getting Screen width and height
            Size objscreenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");

            // These are the largest X and Y that keep the part on the base screen. For example an
            // 800 by 480 screen with width 100 and height 50 allows X up to 701 and Y up to 431.
            int newWidth = objscreenSize.Width - viewPropertiesTabPage.ipSizeW.Value + 1;
            int newHeight = objscreenSize.Height - viewPropertiesTabPage.ipSizeH.Value + 1;

            // An empty text or an X outside 0 to newWidth raises a Yes/No warning. The message
            // shows the control's MinValue and newWidth as the allowed range.
            if (string.IsNullOrEmpty(viewPropertiesTabPage.ipCordX.Text) ||
                viewPropertiesTabPage.ipCordX.Value > (newWidth) ||
                    viewPropertiesTabPage.ipCordX.Value < 0)
            {
                string errorMessgae = String.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.
                    Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"),
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_X_50"),
                    viewPropertiesTabPage.ipCordX.MinValue, (newWidth));

                // Set focus on View tab
                partObjectPropertiesDialog.tabControl1.SelectedTab = viewTbItem;

                // No fails the tab and focuses X. Yes accepts the value and returns at once, so Y
                // is not checked when X was out of range.
                if (DialogResult.No == MessageBox.Show(errorMessgae, "WindO/I-NV4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    // Set focus on X Coordinate
                    viewPropertiesTabPage.ipCordX.Focus();
                    m_ValidateChild = false;
                    return;
                }
                else
                {
                    m_ValidateChild = true;
                    return;
                }
            }

            // Y is checked only after X passed. Yes here leaves the flag true and the method ends.
            if (string.IsNullOrEmpty(viewPropertiesTabPage.ipCordY.Text) ||
                viewPropertiesTabPage.ipCordY.Value > (newHeight) ||
                    viewPropertiesTabPage.ipCordY.Value < 0)
            {
                string errorMessgae = String.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.
                    Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"),
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_Y_50"),
                    viewPropertiesTabPage.ipCordY.MinValue, (newHeight));

                // Set focus on View tab
                partObjectPropertiesDialog.tabControl1.SelectedTab = viewTbItem;

                if (DialogResult.No == MessageBox.Show(errorMessgae, "WindO/I-NV4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    // Set focus on Y Coordinate
                    viewPropertiesTabPage.ipCordY.Focus();
                    m_ValidateChild = false;
                    return;
                }
                else
                {
                    m_ValidateChild = true;                    
                }
            }
        }

        /// <summary>
        /// Passes the first failing input control to ipControl_Leave, as though focus had left it,
        /// with a null EventArgs, then returns. X and Y are tested against their own MinValue and
        /// MaxValue, while width and height are tested only for empty text. At most one control is
        /// handled per call.
        /// </summary>
        public void ValidateCordinates()
        {
            object sender;
            EventArgs e = null;

            if (string.IsNullOrEmpty(viewPropertiesTabPage.ipCordX.Text) ||
                    viewPropertiesTabPage.ipCordX.Value < viewPropertiesTabPage.ipCordX.MinValue ||
                        viewPropertiesTabPage.ipCordX.Value > viewPropertiesTabPage.ipCordX.MaxValue)
            {
                sender = viewPropertiesTabPage.ipCordX;
                ipControl_Leave(sender, e);
                return;
            }

            if (string.IsNullOrEmpty(viewPropertiesTabPage.ipCordY.Text) ||
                viewPropertiesTabPage.ipCordY.Value < viewPropertiesTabPage.ipCordY.MinValue ||
                            viewPropertiesTabPage.ipCordY.Value > viewPropertiesTabPage.ipCordY.MaxValue)
            {
                sender = viewPropertiesTabPage.ipCordY;
                ipControl_Leave(sender, e);
                return;
            }

            if (string.IsNullOrEmpty(viewPropertiesTabPage.ipSizeW.Text))
            {
                sender = viewPropertiesTabPage.ipSizeW;
                ipControl_Leave(sender, e);
                return;
            }

            if (string.IsNullOrEmpty(viewPropertiesTabPage.ipSizeH.Text))
            {
                sender = viewPropertiesTabPage.ipSizeH;
                ipControl_Leave(sender, e);
                return;
            }
        }

        #region Validate the Pictures

        public bool ValidateOnOffPictureSelection()
        {
            // The check is skipped only for group object properties whose initial image type is
            // Flange. Every other case is checked.
            if (!newPartLabelCDC.IsGroupObjectProperty ||
                (newPartLabelCDC.IsGroupObjectProperty && initialPartLabelCDC.ImageType != eImageType.Flange))
            {
                // The OFF image is checked first. A missing OFF picture is an error unless the
                // part is set not to display an image.
                if (newPartLabelCDC.OFFImageID == 0 && newPartLabelCDC.NotDisplayImage == eCheckState.E_UNCHECKED)
                {
                    // Set focus on View tab
                    partObjectPropertiesDialog.tabControl1.SelectedTab = viewTbItem;

                    MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.
                        Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_OFF_IMAGE_50"), dialogTitleString,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }


                // A missing ON picture is rejected only for parts that RepresentationManager does
                // not treat as display objects, and ClockDisplay parts are exempt below.
                if (newPartLabelCDC.ONImageID == 0 && !RepresentationManager.Default.IsDisplayObject((PartImageCDC)newPartLabelCDC))
                {
                    if (newPartLabelCDC.EntityType != eEntityType.ClockDisplay)
                    {
                        // Set focus on View tab
                        partObjectPropertiesDialog.tabControl1.SelectedTab = viewTbItem;
                        MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.
                            Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_ON_IMAGE_50"), dialogTitleString,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }
            }

            return true;
        }
        #endregion

        //functions defined as virtual so that the derived classes can override them.       
        public virtual void btnBrowse_Click(object sender, EventArgs e)
        {
            // The base handler only calls CallBrowserClick. Derived handlers can override this to
            // replace the browse behaviour.
            CallBrowserClick();
        }

        public virtual void SetRangesForComplexComponentFromIni()
        {
            // The base implementation does nothing. Only handlers for complex components that
            // override it apply ranges.
            return;
        }
        protected void SetOnOffPicture(ushort pictureID)
        {
            PictureCDC pictureCDC;

            Image image1 = null;

            // A picture id that is not found clears the preview and resets the id being edited.
            // ImageState true resets ONImageID and false resets OFFImageID, so a later
            // ValidateOnOffPictureSelection reports it as missing.
            if (PictureManager.PictureManager.Default.TryGetPicture(pictureID, out pictureCDC))
            {
                // The picture file is loaded as a 100 by 100 bitmap, made transparent in the
                // picture manager's purple key colour when the picture asks for it, then resized
                // to 102 by 102 for the preview box.
                Bitmap bitmap = Helper.GetBitmap(pictureCDC.PictureFilePath, 100, 100);

                if (pictureCDC.IsTransparentColor)
                {
                    bitmap.MakeTransparent(PictureManagerConstants.BitmapPurpleColor);
                }

                image1 = PictureManagerDlgHandler.ResizeImage(bitmap, new Size(102, 102));

                viewPropertiesTabPage.pBoxIcon.Image = image1;
            }
            else
            {
                viewPropertiesTabPage.pBoxIcon.Image = null;

                if (ImageState)
                {
                    newPartLabelCDC.ONImageID = 0;
                }
                else
                {
                    newPartLabelCDC.OFFImageID = 0;
                }
            }
        }
        protected void SetWidthAndHeightInNumericUpDown(ushort pictureID)
        {
            Size getSize;

            //  Getting the default/old size of the image fromt the database
           var pictureExists= PictureManager.PictureManager.Default.TryGetPictureSize(pictureID, out getSize);
            
            // Sizes are copied only for an existing picture and only while changeWidthAndHeight is
            // false, so sizes the user has chosen are not overwritten.
            if ( pictureExists && changeWidthAndHeight == false)
            {
                // Size Validation for the selected picture
                viewPropertiesTabPage.ipSizeW.Value = getSize.Width;
                viewPropertiesTabPage.ipSizeH.Value = getSize.Height;

                Size size = new Size(getSize.Width, getSize.Height);

                // The width and height boxes are already updated at this point. An unknown part
                // type only skips recording the default size.
                string strPartType = Helper.GetPartType(newPartLabelCDC.EntityType);

                // if part type is unknown do not add
                if (string.IsNullOrEmpty(strPartType))
                {
                    return;
                }

                // Checked in the PictureDefaultSize Diectionary for the required type of image
                if (!Helper.PicDefaultSizeDic.ContainsKey(strPartType))
                {
                    Helper.PicDefaultSizeDic.Add(strPartType, size);
                }
                else
                {
                    Helper.PicDefaultSizeDic[strPartType] = size;
                }
            }
        }

        //Below block of code is used to display the representation image preview
        private void pBoxIcon_Paint(object sender, PaintEventArgs e)
        {
            // Drawing errors are written to the error log and not rethrown, so a failing preview
            // does not propagate out of the paint event.
            try
            {
                Sketch(e.Graphics);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                    ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        private void Sketch(Graphics g)
        {
            // Label
            if ((eImageType.Label == newPartLabelCDC.ImageType) || (eImageType.NotApplicable == newPartLabelCDC.ImageType))
            {
                // The value returned when ImageRAC is applied is kept and handed back to
                // SetRenderingAttributes after drawing, so the preview is drawn between the two
                // calls and the kept attributes are set again afterwards.
                RACCDC renderingAttributesCDC = RepresentationManager.Default.SetRenderingAttributes(ImageRAC);
                RepresentationManager.Default.DrawRepresentationForCommonViewPropertyPage(newPartLabelCDC, g);
                RepresentationManager.Default.SetRenderingAttributes(renderingAttributesCDC);
            }
        }
        #endregion
    }
}
