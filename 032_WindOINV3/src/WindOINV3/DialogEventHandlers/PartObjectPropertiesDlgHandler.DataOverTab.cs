/*
 * Connects the part properties dialog's Data Over tab, and a small Comment tab, to the part's CDC
 * object held in newPartLabelCDC. SetDataOverPageInformation loads the CDC's commonDataOverStruct
 * into the tab, the event handlers keep the controls in step while the user edits, and
 * UpdateDataOverTabDataInCDC writes the tab back into the struct. Float data uses the
 * txtMinimum/txtMaximum text boxes and other data types use the ipMinimum/ipMaximum inputs, as
 * CurrentDataType selects. Min and max come either as values (rdValue) or as device addresses
 * (rdDevice), and an optional report device and flash flag are stored alongside. InitSecurityGroup
 * separately builds the columns of a security group grid.
 */
namespace WindOINV3.DialogEventHandlers
{
    using DevComponents.DotNetBar.Controls;
    using global::Data.Core;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.CDC;
    using WindOINV3.DialogManager;
    using WindOINV3.TriggerConditionManager;
    using WindOINV4.TagManager;
    using static TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler;

    /// <summary>
    /// class for Part Object Properties DialogEventHandler routines
    /// </summary>
    public partial class PartObjectPropertiesDlgHandler
    {
        #region Methods

        /// <summary>
        /// Method to fill security group datagridview
        /// </summary>
        /// <param name="dgvSecurityGroup">dgvSecurityGroup</param>
        private void InitSecurityGroup(DevComponents.DotNetBar.Controls.DataGridViewX dgvSecurityGroup)
        {
            // One style instance is passed to each CreateDataGridViewColumn call below, and each
            // column then sets its own cell alignment.
            DataGridViewCellStyle stringStyle = new DataGridViewCellStyle();
            stringStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //Remove existing columns:
            dgvSecurityGroup.Columns.Clear();

            //Do not auto generate columns
            dgvSecurityGroup.AutoGenerateColumns = false;

            //Add No column:           
            DataGridViewTextBoxColumn column = CDC.Helper.CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_GROUP_NO_COLUMN_50"), stringStyle);
            // The No column keeps a fixed width of 50 because AutoSizeMode None stops the grid
            // from resizing it.
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.Width = 50;
            dgvSecurityGroup.Columns.Add(column);

            //Add Name Column:
            DataGridViewTextBoxColumn column2 = CDC.Helper.CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_GROUP_NAME_COLUMN_50"), stringStyle);
            // Name is the only Fill column, so it takes whatever width the fixed columns leave;
            // 303 is only its starting width.
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column2.Width = 303;
            dgvSecurityGroup.Columns.Add(column2);


            //Add Display Column:
            DataGridViewTextBoxColumn column4 = CDC.Helper.CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_GROUP_DISPLAY_COLUMN_50"), stringStyle);
            // The Display column is fixed at 60, the same width as the optional Input column.
            column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column4.Width = 60;
            dgvSecurityGroup.Columns.Add(column4);


            // The grid ends with three or four columns depending on isShowInputColumn. Because
            // they are added in this order, their indexes are 0 No, 1 Name, 2 Display and 3 Input
            // when present.
            if (isShowInputColumn)
            {
                //Add Input Column:
                DataGridViewTextBoxColumn column5 = CDC.Helper.CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_GROUP_INPUT_COLUMN_50"), stringStyle);
                column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                column5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                column5.Width = 60;
                dgvSecurityGroup.Columns.Add(column5);

            }
        }

        /// <summary>
        /// Sets the tab data.
        /// </summary>
        public void SetCommentTabData()
        {
            // display in GUI
            commentPropertiesTabPage.txtCommentDescription.Text = newPartLabelCDC.Comment.ToString();

            // The comment box is capped through the control's MaxByteLength of 80, set after the
            // stored comment has been put in the box.
            commentPropertiesTabPage.txtCommentDescription.MaxByteLength = 80;

        }

        /// <summary>
        /// Updates the tab data.
        /// </summary>
        public void UpdateCommentTabDataInCDC()
        {
            // When the comment tab page was never created, Comment in the CDC is left untouched
            // instead of being read from a missing text box.
            if (commentPropertiesTabPage != null)
            {
                newPartLabelCDC.Comment = this.commentPropertiesTabPage.txtCommentDescription.Text;
            }
        }


        #region Data Over Tab Functions

        /// <summary>
        /// Checks and add Data over devices to update symbol register.
        /// </summary>
        protected void CheckAndAddDataOverDevices()
        {
            // Minimum, maximum and report are passed in that order, and AddDevice decides from
            // each checkbox whether its text is sent on.
            this.AddDevice(dataOverPropertiesTabPage.chkMinimum, dataOverPropertiesTabPage.txtMinimum);
            this.AddDevice(dataOverPropertiesTabPage.chkMaximum, dataOverPropertiesTabPage.txtMaximum);

            this.AddDevice(dataOverPropertiesTabPage.chkReport, dataOverPropertiesTabPage.txtReportDevice);

        }

        /// <summary>
        /// Adds the device.
        /// </summary>
        /// <param name="checkBox">The check box.</param>
        /// <param name="textBox">The text box.</param>
        protected void AddDevice(CheckBoxX checkBox, TextBoxX textBox)
        {
            // An unchecked box means its text box is never sent to
            // CheckAndAddNewSymbolForDisplayDevice, whatever it holds.
            if (checkBox.Checked)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(textBox.Text);
            }
        }

        /// <summary>
        /// Initialize Data over Tab
        /// </summary>
        protected virtual void InitDataOverTab()
        {
            // Only the four entity types listed get the tab's event handlers; for any other type
            // the controls stay inert and only the IME mode below is applied.
            switch (this.newPartLabelCDC.EntityType)
            {
                case eEntityType.eNUMERICAL:
                case eEntityType.eCLASSIC_LAMP:
                case eEntityType.eLED_LAMP:
                    //  Numerical, Classic Lamp, LED Lamp
                    {
                        this.DataOverTabpageSubscribeEvents();
                        break;
                    }
                // The tri-colour LED lamp gets the same handlers, but the "when data over" group
                // and both range radio buttons are hidden, so the user cannot switch between value
                // and device mode.
                case eEntityType.eLED_LAMP_TRI:
                    //  LED Lamp Tri
                    {
                        this.DataOverTabpageSubscribeEvents();
                        this.dataOverPropertiesTabPage.gpWhenDataOver.Visible = false;
                        this.dataOverPropertiesTabPage.rdDevice.Visible = false;
                        this.dataOverPropertiesTabPage.rdValue.Visible = false;
                        break;
                    }
                // Other entity types subscribe nothing.
                default:
                    break;
            }
            // This runs for every entity type, including those the switch skips.
            this.SetDeviceImeModeForDataOverTab();
        }

        private void SetDeviceImeModeForDataOverTab()
        {
            // The IME mode is read once and given to the three device text boxes; the
            // ipMinimum/ipMaximum inputs are not changed here.
            var mode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            dataOverPropertiesTabPage.txtMinimum.ImeMode = mode;
            dataOverPropertiesTabPage.txtMaximum.ImeMode = mode;
            dataOverPropertiesTabPage.txtReportDevice.ImeMode = mode;
        }

        /// <summary>
        /// Subscribe Data Over Events
        /// </summary>
        protected virtual void DataOverTabpageSubscribeEvents()
        {
            // Handlers are added with +=, so calling this method twice would make each handler run
            // twice per event.
            this.dataOverPropertiesTabPage.chkMinimum.CheckedChanged += new EventHandler(this.chkMinimum_CheckedChanged);
            this.dataOverPropertiesTabPage.chkMaximum.CheckedChanged += new EventHandler(this.chkMaximum_CheckedChanged);
            this.dataOverPropertiesTabPage.rdValue.CheckedChanged += new EventHandler(this.rangeRadio_CheckedChanged);
            this.dataOverPropertiesTabPage.rdDevice.CheckedChanged += new EventHandler(this.rangeRadio_CheckedChanged);
            this.dataOverPropertiesTabPage.chkReport.CheckedChanged += new EventHandler(this.chkReport_CheckedChanged);
            this.dataOverPropertiesTabPage.btnReportDevice.Click += new EventHandler(this.btnReportDevice_Click);
            this.dataOverPropertiesTabPage.btnMinDevice.Click += new EventHandler(this.btnMinDevice_Click);
            this.dataOverPropertiesTabPage.btnMaxDevice.Click += new EventHandler(this.btnMaxDevice_Click);
            this.dataOverPropertiesTabPage.txtMinimum.LostFocus += new EventHandler(this.txtMinimum_LostFocus);
            this.dataOverPropertiesTabPage.txtMaximum.LostFocus += new EventHandler(this.txtMaximum_LostFocus);
            this.dataOverPropertiesTabPage.ipMaximum.LostFocus += new EventHandler(this.ipMaximum_LostFocus);
            this.dataOverPropertiesTabPage.ipMinimum.LostFocus += new EventHandler(this.ipMinimum_LostFocus);
            this.dataOverPropertiesTabPage.ipMinimum.TextChanged += new EventHandler(this.ipMinimum_TextChanged);
            // txtMinimum and txtMaximum share TxtValueMax_TextChanged, which is why the LostFocus
            // handlers and DisplayMinMaxValuesFromCDC detach it before writing text from code.
            this.dataOverPropertiesTabPage.txtMinimum.TextChanged += new EventHandler(this.TxtValueMax_TextChanged);
            this.dataOverPropertiesTabPage.txtMaximum.TextChanged += new EventHandler(this.TxtValueMax_TextChanged);
        }

        /// <summary>
        /// Numeric updown text changing handling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ipMinimum_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty value set default data for nonfloat datatype
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ipMinimum_LostFocus(object sender, EventArgs e)
        {
            // Exceptions are logged with a null second argument and swallowed, so a failure while
            // losing focus does not reach the user as an error.
            try
            {
                // Both non-float inputs use the same routine, which works out from sender whether
                // it is filling in a minimum or a maximum.
                this.SetDefualtDataForNonFloatInMinMax(sender);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Empty value set default data for nonfloat datatype
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ipMaximum_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.SetDefualtDataForNonFloatInMinMax(sender);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Empty data set default data for float datatype.Event whch handles the LostFocus event of the txtMaximum TextBox control
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void txtMaximum_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Detaching the TextChanged handler keeps it from firing when
                // SetDefualtDataForFloatInMinMax rewrites the text from code.
                this.dataOverPropertiesTabPage.txtMaximum.TextChanged -= this.TxtValueMax_TextChanged;
                this.SetDefualtDataForFloatInMinMax(sender);
                // The shared handler is attached again right after the rewrite, so the user's
                // later typing reaches it as usual.
                this.dataOverPropertiesTabPage.txtMaximum.TextChanged += this.TxtValueMax_TextChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Empty data set default data for float datatype.Event which handles the LostFocus event of the txtMinimum TextBox control
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void txtMinimum_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Same detach and reattach pattern as the maximum box, around the rewrite of
                // txtMinimum.
                this.dataOverPropertiesTabPage.txtMinimum.TextChanged -= this.TxtValueMax_TextChanged;
                this.SetDefualtDataForFloatInMinMax(sender);
                this.dataOverPropertiesTabPage.txtMinimum.TextChanged += this.TxtValueMax_TextChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Empty data set default data for float datatype, otherwise formats the numeric value of the txtMinimum/txtMaximum TextBox control
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        protected void SetDefualtDataForFloatInMinMax(object sender)
        {
            // Nothing happens in device mode, where the text boxes hold device addresses rather
            // than numbers.
            if (dataOverPropertiesTabPage.rdValue.Checked)
            {
                string strValue = string.Empty;

                // check whether min or max is selected
                if (sender.Equals(dataOverPropertiesTabPage.txtMinimum))
                {
                    strValue = dataOverPropertiesTabPage.txtMinimum.Text;
                }
                else if (sender.Equals(dataOverPropertiesTabPage.txtMaximum))
                {
                    strValue = dataOverPropertiesTabPage.txtMaximum.Text;
                }

                // A blank or whitespace-only box gets a default: "0" for the minimum and "100" for
                // the maximum.
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    if (sender.Equals(dataOverPropertiesTabPage.txtMinimum))
                    {
                        dataOverPropertiesTabPage.txtMinimum.Text = "0";
                    }
                    else if (sender.Equals(dataOverPropertiesTabPage.txtMaximum))
                    {
                        dataOverPropertiesTabPage.txtMaximum.Text = "100";
                    }
                }
                else
                {
                    double dValue = 0;

                    // if its numeric then convert it to double and display in Minimum/Maximum
                    if (IsNumeric(strValue))
                    {
                        // dValue is parsed with NumberStyles.Any and the invariant culture, and it
                        // is used only for the 100 check below; the text shown comes from
                        // strValue.
                        dValue = double.Parse(strValue, NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                        // strValue is passed by ref, and whatever FormTextForFloat32 leaves in it
                        // is what the box displays.
                        CDC.Helper.FormTextForFloat32(ref strValue, "0");

                        if (sender.Equals(dataOverPropertiesTabPage.txtMinimum))
                        {
                            dataOverPropertiesTabPage.txtMinimum.Text = strValue;
                        }
                        else if (sender.Equals(dataOverPropertiesTabPage.txtMaximum))
                        {
                            // A maximum that parses to exactly 100 is always shown as "100". For
                            // example, "100.0" gives dValue 100.0, so the box shows "100" instead
                            // of the formatted text.
                            if (dValue == 100.0)
                            {
                                dataOverPropertiesTabPage.txtMaximum.Text = "100";
                            }
                            else
                            {
                                dataOverPropertiesTabPage.txtMaximum.Text = strValue;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Empty value set default data for nonfloat datatype
        /// </summary>
        /// <param name="sender"></param>
        protected void SetDefualtDataForNonFloatInMinMax(object sender)
        {
            // if value radio btn is checked
            if (dataOverPropertiesTabPage.rdValue.Checked)
            {
                // If sender is neither input, strValue stays empty and nothing below matches, so
                // no control changes.
                string strValue = string.Empty;

                // check whether min or max is selected
                if (sender.Equals(dataOverPropertiesTabPage.ipMinimum))
                {
                    strValue = dataOverPropertiesTabPage.ipMinimum.Text;
                }
                else if (sender.Equals(dataOverPropertiesTabPage.ipMaximum))
                {
                    strValue = dataOverPropertiesTabPage.ipMaximum.Text;
                }

                // Only a blank input is defaulted; any other text is left for the input control
                // itself to handle.
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    if (sender.Equals(dataOverPropertiesTabPage.ipMinimum))
                    {
                        dataOverPropertiesTabPage.ipMinimum.Text = (0).ToString();
                    }
                    else if (sender.Equals(dataOverPropertiesTabPage.ipMaximum))
                    {
                        // The maximum default follows ipMinimum's Hexadecimal flag. In hex mode
                        // 100 is written as "64", otherwise as "100".
                        if (dataOverPropertiesTabPage.ipMinimum.Hexadecimal == true)
                        {
                            dataOverPropertiesTabPage.ipMaximum.Text = (100).ToString("X"); // Set default Hexadecimal text.
                        }
                        else
                        {
                            dataOverPropertiesTabPage.ipMaximum.Text = (100).ToString(); // Set default Decimal text.
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnMaxDevice control.Displays the TCEDialog in maximum devide and updates the maxdevice to cdc
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnMaxDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // "WORD_R_RW" is the string handed to the device dialog for min and max. The
                // report button passes "BIT_RW" instead. After the dialog, the text box content is
                // converted and stored in MaxDevice at once, without waiting for
                // UpdateDataOverTabDataInCDC.
                NV3HelperFunctions.ShowTCEDialogForAll(dataOverPropertiesTabPage.txtMaximum, "WORD_R_RW");
                ((PartCommonDataCDC)(object)newPartLabelCDC).commonDataOverStruct.MaxDevice = this.GetDeviceAddressForCDCValues(dataOverPropertiesTabPage.txtMaximum);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnMinDevice control.Displays the TCEDialog in minimum device and updates the mindevice to cdc
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnMinDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the maximum button: the converted txtMinimum address goes straight into
                // MinDevice.
                NV3HelperFunctions.ShowTCEDialogForAll(dataOverPropertiesTabPage.txtMinimum, "WORD_R_RW");
                ((PartCommonDataCDC)(object)newPartLabelCDC).commonDataOverStruct.MinDevice = this.GetDeviceAddressForCDCValues(dataOverPropertiesTabPage.txtMinimum);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Sets the Data Over page information from CDC
        /// </summary>
        protected virtual void SetDataOverPageInformation()
        {
            // The struct is read once here, and each branch below reads its fields; the display
            // helpers read it again themselves.
            CDC.PartCommonDataCDC.CommonDataOverStruct commDataOverStruct = ((CDC.PartCommonDataCDC)(object)this.newPartLabelCDC).commonDataOverStruct;

            // Ranges are set before any value is put into the controls.
            this.SetRanges();
            // rdValue or rdDevice is checked before the matching Display method runs, so
            // SetDefualtDataForFloatInMinMax, which only acts when rdValue is checked, can format
            // float values. If the mode is neither value, no radio button is set and no min/max is
            // shown.
            if (commDataOverStruct.eMinMaxMode == eMinMaxMode.E_VALUE_MINMAX)
            {
                dataOverPropertiesTabPage.rdValue.Checked = true;
                this.DisplayMinMaxValuesFromCDC();
            }
            else if (eMinMaxMode.E_DEVICE_MINMAX == commDataOverStruct.eMinMaxMode)
            {
                dataOverPropertiesTabPage.rdDevice.Checked = true;
                this.DisplayMinMaxDevicesFromCDC();
            }
            // The report checkbox and device are only ever switched on here, never cleared, so the
            // tab's initial state covers the unchecked case.
            if (eCheckState.E_CHECKED == commDataOverStruct.eReport)
            {
                dataOverPropertiesTabPage.chkReport.Checked = true;
                this.UpdateTextBoxValues(dataOverPropertiesTabPage.txtReportDevice, commDataOverStruct.ReportDevice);
            }

            // Flash is likewise only set to checked.
            if (eCheckState.E_CHECKED == commDataOverStruct.eBlink)
            {
                dataOverPropertiesTabPage.chkFlash.Checked = true;
            }
        }

        /// <summary>
        /// function to update the data in Data Over tab into CDC.
        /// </summary>
        protected virtual void UpdateDataOverTabDataInCDC()
        {
            // The struct is edited through this local, and the whole local is assigned back to the
            // CDC as the method's last step.
            CDC.PartCommonDataCDC.CommonDataOverStruct commdataoverstruct = ((CDC.PartCommonDataCDC)(object)this.newPartLabelCDC).commonDataOverStruct;

            // With neither radio button checked, eMinMaxMode and the min/max fields keep their old
            // values, while report and flash below are still written.
            if (dataOverPropertiesTabPage.rdValue.Checked)
            {
                commdataoverstruct.eMinMaxMode = eMinMaxMode.E_VALUE_MINMAX;
                if (dataOverPropertiesTabPage.chkMinimum.Checked)
                {
                    commdataoverstruct.eMin = eCheckState.E_CHECKED;
                    // Float values come from the text boxes and all other types from the numeric
                    // inputs, matching where the Display methods put them.
                    if (CurrentDataType == eDataType.E_DT_FLOAT32)
                    {
                        // double.Parse with the invariant culture and default number styles throws
                        // FormatException on text it cannot read, and this method has no catch.
                        commdataoverstruct.dMin = double.Parse(dataOverPropertiesTabPage.txtMinimum.Text,
                                          System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        commdataoverstruct.dMin = (double)dataOverPropertiesTabPage.ipMinimum.Value;
                    }
                }
                else
                {
                    // An unchecked minimum is stored as 0 and an unchecked maximum as 100, the
                    // same defaults the empty-box handlers use.
                    commdataoverstruct.eMin = eCheckState.E_UNCHECKED;
                    commdataoverstruct.dMin = 0;
                }
                if (dataOverPropertiesTabPage.chkMaximum.Checked)
                {
                    commdataoverstruct.eMax = eCheckState.E_CHECKED;
                    if (CurrentDataType == eDataType.E_DT_FLOAT32)
                    {
                        commdataoverstruct.dMax = double.Parse(dataOverPropertiesTabPage.txtMaximum.Text,
                                          System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        commdataoverstruct.dMax = (double)dataOverPropertiesTabPage.ipMaximum.Value;
                    }
                }
                else
                {
                    commdataoverstruct.eMax = eCheckState.E_UNCHECKED;
                    commdataoverstruct.dMax = 100;
                }
            }

            else if (dataOverPropertiesTabPage.rdDevice.Checked)
            {
                // In device mode dMin and dMax are not touched, so values from an earlier
                // value-mode setup stay in the struct.
                commdataoverstruct.eMinMaxMode = eMinMaxMode.E_DEVICE_MINMAX;
                if (dataOverPropertiesTabPage.chkMinimum.Checked)
                {
                    commdataoverstruct.eMin = eCheckState.E_CHECKED;
                    // Here the static NV3HelperFunctions converter is called on the raw text with
                    // a null second argument, unlike the button handlers, which use this class's
                    // own overload taking the text box.
                    commdataoverstruct.MinDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataOverPropertiesTabPage.txtMinimum.Text, null);
                }
                else
                {
                    commdataoverstruct.eMin = eCheckState.E_UNCHECKED;
                    commdataoverstruct.MinDevice = string.Empty;
                }
                if (dataOverPropertiesTabPage.chkMaximum.Checked)
                {
                    commdataoverstruct.eMax = eCheckState.E_CHECKED;
                    commdataoverstruct.MaxDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataOverPropertiesTabPage.txtMaximum.Text, null);
                }
                else
                {
                    commdataoverstruct.eMax = eCheckState.E_UNCHECKED;
                    commdataoverstruct.MaxDevice = string.Empty;
                }
            }
            // Report and flash are written whatever the range mode is; an unchecked report clears
            // ReportDevice to an empty string.
            if (dataOverPropertiesTabPage.chkReport.Checked)
            {

                commdataoverstruct.eReport = eCheckState.E_CHECKED;
                commdataoverstruct.ReportDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(dataOverPropertiesTabPage.txtReportDevice.Text, null);
            }
            else
            {
                commdataoverstruct.eReport = eCheckState.E_UNCHECKED;
                commdataoverstruct.ReportDevice = string.Empty;
            }

            // The flash checkbox maps directly onto eBlink.
            if (dataOverPropertiesTabPage.chkFlash.Checked)
            {
                commdataoverstruct.eBlink = eCheckState.E_CHECKED;
            }
            else
            {
                commdataoverstruct.eBlink = eCheckState.E_UNCHECKED;
            }
            ((CDC.PartCommonDataCDC)(object)this.newPartLabelCDC).commonDataOverStruct = commdataoverstruct;
        }

        /// <summary>
        /// Handles the Click event of the btnReportDevice control.Displays TCE Dialog and update report device in to CDC
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnReportDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // "BIT_RW" is passed for the report device, and the converted address is stored in
                // ReportDevice at once.
                NV3HelperFunctions.ShowTCEDialogForAll(dataOverPropertiesTabPage.txtReportDevice, "BIT_RW");
                ((PartCommonDataCDC)(object)newPartLabelCDC).commonDataOverStruct.ReportDevice = this.GetDeviceAddressForCDCValues(dataOverPropertiesTabPage.txtReportDevice);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Enables/disable the report control when report checkbox is checked/unchecked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void chkReport_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The checkbox's current state is passed on, so the report controls follow the
                // checkbox each time it changes.
                this.EnableDisableReportControl(dataOverPropertiesTabPage.chkReport.Checked);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Enables/disable the maximum control when maximum checkbox is checked/unchecked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void chkMaximum_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Passes chkMaximum's current state to EnableDisableMaxControls.
                this.EnableDisableMaxControls(dataOverPropertiesTabPage.chkMaximum.Checked);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Enables/disable the minimum control when minimum checkbox is checked/unchecked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void chkMinimum_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // For numerical parts the bool passed here is ignored, and
                // EnableDisableMinControls reads the checkbox state itself.
                this.EnableDisableMinControls(dataOverPropertiesTabPage.chkMinimum.Checked);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Show and hide data over value controls according to rdValue check status
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void rangeRadio_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // rdValue and rdDevice both route here, and the state is read from rdValue rather
                // than sender, so a switch that raises the event on both buttons gives the same
                // result each time. For classic lamps in value mode, only rdValue stays a tab
                // stop.
                if (dataOverPropertiesTabPage.rdValue.Checked && newPartLabelCDC.EntityType == eEntityType.eCLASSIC_LAMP)
                {
                    dataOverPropertiesTabPage.rdValue.TabStop = true;
                    dataOverPropertiesTabPage.rdDevice.TabStop = false;
                }
                // The min/max controls are shown or hidden from rdValue alone; when it is
                // unchecked they are treated as device mode.
                this.ShowHideMinMaxControls(dataOverPropertiesTabPage.rdValue.Checked);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Initialize the Data Over Page values from CDC for Min Max values.
        /// </summary>
        protected void DisplayMinMaxValuesFromCDC()
        {
            // Fields are read from the CDC struct only. The maximum is handled before the minimum.
            CDC.PartCommonDataCDC.CommonDataOverStruct commdataoverstruct = ((CDC.PartCommonDataCDC)(object)this.newPartLabelCDC).commonDataOverStruct;

            // A checked maximum restores the stored value. Otherwise the checkbox is cleared and
            // the value reset to 100 by SetDefaultDataForMaximum.
            if (commdataoverstruct.eMax == eCheckState.E_CHECKED)
            {
                dataOverPropertiesTabPage.chkMaximum.Checked = true;
                if (CurrentDataType == eDataType.E_DT_FLOAT32)
                {
                    // floatMaxValue keeps the raw invariant-culture string of dMax, taken before
                    // the box text is reformatted below.
                    floatMaxValue = commdataoverstruct.dMax.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // The shared TextChanged handler is detached so that loading from the CDC does
                    // not run it; it is reattached after the formatting step.
                    this.dataOverPropertiesTabPage.txtMaximum.TextChanged -= this.TxtValueMax_TextChanged;
                    dataOverPropertiesTabPage.txtMaximum.Text = commdataoverstruct.dMax.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // This formats the loaded text only when rdValue is checked. For example, dMax
                    // 100 shows "100", and another value shows whatever FormTextForFloat32 makes
                    // of it.
                    this.SetDefualtDataForFloatInMinMax(dataOverPropertiesTabPage.txtMaximum);
                    this.dataOverPropertiesTabPage.txtMaximum.TextChanged += this.TxtValueMax_TextChanged;
                }
                else
                {
                    // The double is cast to decimal for the numeric input; a value outside
                    // decimal's range, or NaN, throws OverflowException.
                    dataOverPropertiesTabPage.ipMaximum.Value = (decimal)commdataoverstruct.dMax;
                }
                // Enabling runs after the value is in place, so the controls turn on already
                // holding the stored value.
                EnableDisableMaxControls(true);
            }
            else
            {
                // The controls are disabled first, then SetDefaultDataForMaximum clears the
                // checkbox and puts 100 in the active control.
                EnableDisableMaxControls(false);
                this.SetDefaultDataForMaximum();
            }
            if (commdataoverstruct.eMin == eCheckState.E_CHECKED)
            {
                // Mirrors the maximum branch, with 0 as the default minimum.
                dataOverPropertiesTabPage.chkMinimum.Checked = true;
                if (CurrentDataType == eDataType.E_DT_FLOAT32)
                {
                    // floatMinValue keeps the raw invariant string of dMin, taken before
                    // formatting.
                    floatMinValue = commdataoverstruct.dMin.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    this.dataOverPropertiesTabPage.txtMinimum.TextChanged -= this.TxtValueMax_TextChanged;
                    dataOverPropertiesTabPage.txtMinimum.Text = commdataoverstruct.dMin.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    this.SetDefualtDataForFloatInMinMax(dataOverPropertiesTabPage.txtMinimum);
                    this.dataOverPropertiesTabPage.txtMinimum.TextChanged += this.TxtValueMax_TextChanged;
                }
                else
                {
                    // Same decimal cast as the maximum, with the same overflow behaviour.
                    dataOverPropertiesTabPage.ipMinimum.Value = (decimal)commdataoverstruct.dMin;
                }
                EnableDisableMinControls(true);
            }
            else
            {
                // Disabled before SetDefaultDataForMinimum unchecks chkMinimum and writes 0.
                EnableDisableMinControls(false);
                this.SetDefaultDataForMinimum();
            }
        }

        /// <summary>
        /// Sets default data for minimum.
        /// </summary>
        protected void SetDefaultDataForMinimum()
        {
            // Only the control that matches CurrentDataType is reset; the other keeps its content.
            dataOverPropertiesTabPage.chkMinimum.Checked = false;
            if (CurrentDataType == eDataType.E_DT_FLOAT32)
            {
                dataOverPropertiesTabPage.txtMinimum.Text = "0";
            }
            else
            {
                dataOverPropertiesTabPage.ipMinimum.Value = 0;
            }
        }

        /// <summary>
        /// Sets the default data for maximum.
        /// </summary>
        protected void SetDefaultDataForMaximum()
        {
            dataOverPropertiesTabPage.chkMaximum.Checked = false;
            // For float data "100" goes into txtMaximum, otherwise ipMaximum.Value becomes 100.
            if (CurrentDataType == eDataType.E_DT_FLOAT32)
            {
                dataOverPropertiesTabPage.txtMaximum.Text = "100";
            }
            else
            {
                dataOverPropertiesTabPage.ipMaximum.Value = 100;
            }
        }

        /// <summary>
        /// Initialize the Data Over Page values from CDC for Min Max Device values.
        /// </summary>
        protected void DisplayMinMaxDevicesFromCDC()
        {
            CDC.PartCommonDataCDC.CommonDataOverStruct commdataoverstruct = ((CDC.PartCommonDataCDC)(object)this.newPartLabelCDC).commonDataOverStruct;

            // Device mode fills the same txtMinimum and txtMaximum boxes that float value mode
            // uses, putting the stored address text there through UpdateTextBoxValues.
            if (commdataoverstruct.eMax == eCheckState.E_CHECKED)
            {
                this.dataOverPropertiesTabPage.chkMaximum.Checked = true;
                this.UpdateTextBoxValues(dataOverPropertiesTabPage.txtMaximum, commdataoverstruct.MaxDevice);
                this.EnableDisableMaxControls(true);
            }
            else
            {
                // Unlike value mode, an unchecked device branch leaves whatever text the box
                // already holds.
                this.dataOverPropertiesTabPage.chkMaximum.Checked = false;
                this.EnableDisableMaxControls(false);
            }
            if (commdataoverstruct.eMin == eCheckState.E_CHECKED)
            {
                this.dataOverPropertiesTabPage.chkMinimum.Checked = true;
                this.UpdateTextBoxValues(dataOverPropertiesTabPage.txtMinimum, commdataoverstruct.MinDevice);
                this.EnableDisableMinControls(true);
            }
            else
            {
                this.dataOverPropertiesTabPage.chkMinimum.Checked = false;
                this.EnableDisableMinControls(false);
            }
        }

        /// <summary>
        /// Enables the disable min controls.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        protected void EnableDisableMinControls(bool enable)
        {
            // For numerical parts the enable argument is ignored and the state is rebuilt from the
            // checkbox itself. For example, if chkMinimum is checked but disabled, isEnabled is
            // false, so the minimum input, text box and device button all stay disabled.
            if (this.newPartLabelCDC.EntityType == eEntityType.eNUMERICAL)
            {
                bool isEnabled = dataOverPropertiesTabPage.chkMinimum.Checked && this.dataOverPropertiesTabPage.chkMinimum.Enabled;
                dataOverPropertiesTabPage.ipMinimum.Enabled = isEnabled;
                dataOverPropertiesTabPage.btnMinDevice.Enabled = isEnabled;
                dataOverPropertiesTabPage.txtMinimum.Enabled = isEnabled;
                // The "when data over" controls are enabled while either the minimum or the
                // maximum checkbox is checked.
                this.EnableDisableWhenDataOverControls((dataOverPropertiesTabPage.chkMinimum.Checked || dataOverPropertiesTabPage.chkMaximum.Checked));
                return;
            }

            // Other entity types take enable as given, so callers must pass the state they want.
            dataOverPropertiesTabPage.ipMinimum.Enabled = enable;
            dataOverPropertiesTabPage.btnMinDevice.Enabled = enable;
            dataOverPropertiesTabPage.txtMinimum.Enabled = enable;
            // Here too the "when data over" controls depend on either checkbox, regardless of
            // enable.
            this.EnableDisableWhenDataOverControls((dataOverPropertiesTabPage.chkMinimum.Checked || dataOverPropertiesTabPage.chkMaximum.Checked));
        }
        #endregion
        #endregion
    }
}
