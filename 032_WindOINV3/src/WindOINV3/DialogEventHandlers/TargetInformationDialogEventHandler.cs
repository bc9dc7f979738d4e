/*
 * Shows target information held in the fields of a CommunicationCDC instance in a modal dialog,
 * with buttons that open further detail dialogs. The constructor stores the CDC object and runs
 * Init, which builds and localizes the dialog, wires its buttons and calls LoadDialogInformation.
 * That method fills the text boxes, shows or hides controls according to the OI type's
 * capabilities and ends in ShowDialog, so the constructor returns only after the dialog closes.
 * Version strings are reformatted to the number of decimal places in the target's runtime version.
 * A font sub-dialog decodes a 32-bit bit mask into installed or not-installed entries.
 */
using System;
using System.Windows.Forms;
using WindOINV3.Common.Factory;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using WindLDR.Globals.Enums;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using TALVINIA.WNV.ExceptionManager;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    class TargetInformationDialogEventHandler
    {
        private delegate void SetText(string text, DevComponents.DotNetBar.Controls.TextBoxX control);
        public TargetInformationDialog targetInformationDialog;
        public TargetFontInformationDialog targetFontInformationDialog;
        /// <summary>
        /// Source of every value both dialogs display; the constructor replaces the instance
        /// created here with its argument.
        /// </summary>
        CommunicationCDC communicationCDC = new CommunicationCDC();
        private delegate void SetProgressBar(int percentage, int bytesTransfered);
        private delegate void SetListView(string item, string subItem, bool updateLastItem);
        /// <summary>
        /// Any exception while building, filling or showing the dialog is logged rather than
        /// thrown, so a failure leaves the caller running with no dialog shown.
        /// </summary>
        public TargetInformationDialogEventHandler(CommunicationCDC commCDC)
        {
            try
            {
                communicationCDC = commCDC;
                Init();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception),null);
            }
        }

        void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.TargetInformationDialog;
            targetInformationDialog = (TargetInformationDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(targetInformationDialog);
            SubscribeEvents();
            LoadDialogInformation();
        }
        /// <summary>
        /// Applies the runtime version's decimal-place count to the project versions. For runtime
        /// "4.69" the format is "{0:#0.00}", and a project version "4.7" shows as 4.70 with the
        /// current culture's decimal separator. The target's project fields are filled only when it
        /// reports a project name. The open-project fields are filled only while a project is open;
        /// otherwise they keep the dialog's defaults.
        /// </summary>
        public void LoadDialogInformation()
        {
            this.targetInformationDialog.txtOIType.Text = ConfigurationDataBase.Default.GetObmelioOIType(communicationCDC.m_eOIType, communicationCDC.m_unOITypeID);
            this.targetInformationDialog.txtRuntimeVersion.Text = Helper.GetFormatStringWithUnknown(communicationCDC.m_sRuntimeVersion);
            var runtimeVersionFormat = GetRuntimeVersionFormat(communicationCDC.m_sRuntimeVersion);
            this.targetInformationDialog.txtMemorySpace.Text = Helper.GetFormatStringWithUnknown(Helper.FormatNumericByComma(communicationCDC.m_sFreeMemorySpace));
            var isLinuxSeries = Helper.GetOIType(communicationCDC.m_eOIType).IsLinuxSeries();
            if (isLinuxSeries)
            {
                this.targetInformationDialog.txtOSVersion.Text = Helper.GetFormatStringWithUnknown(communicationCDC.OSVersion);
            }
            if (!string.IsNullOrEmpty(communicationCDC.m_sProjectName))
            {
                this.targetInformationDialog.txtProjectName.Text = communicationCDC.m_sProjectName;
                this.targetInformationDialog.txtModifiedDate.Text = communicationCDC.m_sTimeStamp;
                this.targetInformationDialog.txtProjectVersion.Text = Helper.GetFormatStringWithUnknown(FormatVersion(communicationCDC.m_sProjectVersion, runtimeVersionFormat));
            }

            // Writes the shared project setting as a side effect, and only while it is still
            // empty, so an existing OpenProjectVer is not overwritten here.
            if (string.IsNullOrEmpty(WNVManager.Default.projectSettingCDC.OpenProjectVer))
            {
                WNVManager.Default.projectSettingCDC.OpenProjectVer = FormatVersion(ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion().ToString(), runtimeVersionFormat);
            }
            if (!WNVManager.Default.mainForm.IsProjectClosed)
            {
                this.targetInformationDialog.txtOpenProjectName.Text = WNVManager.Default.ProjectName;
                this.targetInformationDialog.txtOpenVersionNumber.Text = FormatVersion(ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion().ToString(), runtimeVersionFormat);
                this.targetInformationDialog.txtOpenModifiedDate.Text = Helper.FormatDateAndTime(WNVManager.Default.projectSettingCDC.Modified);
            }

            // Visibility follows the target's OI type. The expansion-module button needs analog
            // modules enabled, the OS version pair appears only for Linux series, and the font
            // button appears only when outline fonts are not enabled.
            this.targetInformationDialog.btnExpansionModuleInfo.Visible = Helper.GetOIType(communicationCDC.m_eOIType).IsAnalogModuleEnabled();
            this.targetInformationDialog.lblOSVersion.Visible = isLinuxSeries;
            this.targetInformationDialog.txtOSVersion.Visible = isLinuxSeries;
            this.targetInformationDialog.btnTargetFontInformation.Visible = !Helper.GetOIType(communicationCDC.m_eOIType).IsOutlineFontEnabled();
            // Blocks until the user closes the dialog, so every text and visibility setting above
            // must come before this call.
            this.targetInformationDialog.ShowDialog();
        }

        /// <summary>
        /// Returns the version unchanged when the format is empty or the version does not parse as
        /// a number in the invariant culture. Otherwise it reformats the parsed number; for example
        /// "4.7" with "{0:#0.00}" becomes 4.70.
        /// </summary>
        string FormatVersion(string version, string versionFormat)
        {
            if (string.IsNullOrEmpty(versionFormat))
            {
                return version;
            }
            double decimalVersion;
            if (double.TryParse(version, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimalVersion))
            {
                version = string.Format(versionFormat, decimalVersion);
            }
            return version;
        }

        /// <summary>
        /// Adds one zero per character of the second dot-separated segment: "4.69" gives
        /// "{0:#0.00}", "4.69.1" also gives "{0:#0.00}", and "5" gives "{0:#0.}". A null or empty
        /// version yields an empty string, which makes FormatVersion leave versions untouched.
        /// </summary>
        string GetRuntimeVersionFormat(string runtimeVersion)
        {
            string runtimeVersionFormat = string.Empty;
            if (!string.IsNullOrEmpty(runtimeVersion))
            {
                runtimeVersionFormat = "{0:#0.";
                var preItems = runtimeVersion.Split('.');
                var minorDigitLength = preItems.Length > 1 ? preItems[1].Length : 0;
                for (int i = 0; i <= minorDigitLength - 1; i++)
                {
                    runtimeVersionFormat += "0";
                }
                runtimeVersionFormat += "}";
            }
            return runtimeVersionFormat;
        }

        public void SubscribeEvents()
        {
            this.targetInformationDialog.btnOk.Click += new EventHandler(btnOk_Click);
            this.targetInformationDialog.btnTargetFontInformation.Click += new EventHandler(btnTargetFontInformation_Click);
            this.targetInformationDialog.btnCommunicationDriverInfo.Click += new EventHandler(btnCommunicationDriverInfo_Click);
            this.targetInformationDialog.btnTargetExtMemInformation.Click += new EventHandler(btnTargetExtMemInformation_Click);
            this.targetInformationDialog.btnExpansionModuleInfo.Click += new EventHandler(BtnExpansionModuleInfo_Click);
        }

        /// <summary>
        /// Requires a target runtime of at least 4.69 before opening the expansion-module dialog.
        /// An older runtime gets an error naming that version, and the method returns without
        /// opening anything.
        /// </summary>
        private void BtnExpansionModuleInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Numeric comparison when the version parses in invariant culture; otherwise it
                // falls back to string comparison.
                double runtimeVersionNumber;
                if (double.TryParse(communicationCDC.m_sRuntimeVersion, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out runtimeVersionNumber)
                    ? runtimeVersionNumber < 4.69
                    : communicationCDC.m_sRuntimeVersion.CompareTo("4.69") < 0)
                {
                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_MESSAGE4_50"), "4.69"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                new WINDLDR.DialogEventHandlers.TargetExpansionModuleInformationDialogHandler(communicationCDC.ExpansionModuleDownloadData);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Opens the memory-card information dialog; the handler is built from the shared CDC
        /// object and not kept.
        /// </summary>
        void btnTargetExtMemInformation_Click(object sender, EventArgs e)
        {
            new TargetMemoryCardInfoDlgHandler(communicationCDC);
        }

        void btnCommunicationDriverInfo_Click(object sender, EventArgs e)
        {
            new CommunicationDriverInfoDlgHandler(communicationCDC);
        }

        /// <summary>
        /// Creates a fresh font dialog on every click. The OK handler is wired and the boxes filled
        /// before the modal show. Afterwards the dialog is disposed and the field cleared, so
        /// btnOktargetFont_Click only touches it while it is shown.
        /// </summary>
        void btnTargetFontInformation_Click(object sender, EventArgs e)
        {
            try
            {
                DialogFactory.Default.DialogType = WNVOI3Dialogs.TargetFontInformationDialog;
                targetFontInformationDialog = (TargetFontInformationDialog)DialogFactory.Default.CreateDialog();
                MultiLanguage.Default.UpdateStrings(targetFontInformationDialog);
                targetFontInformationDialog.btnOk.Click += new EventHandler(btnOktargetFont_Click);
                LoadTargetFontInformation();
                targetFontInformationDialog.ShowDialog();
                targetFontInformationDialog.Dispose();
                targetFontInformationDialog = null;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception),null);
            }
        }

        /// <summary>
        /// Each entry reads installed according to bits of m_dwFontInformation. Bits 0 to 4 each
        /// map to one font. The groups 5 to 7, 8 to 9, 10 to 11 and 12 to 13 count as installed
        /// when any bit of the group is set. The dictionary needs all of bits 19 to 23. Bits 14 to
        /// 18 and above 23 are not read. For example, mask 0x60 sets bits 5 and 6, so only the
        /// European entry reads installed.
        /// </summary>
        void LoadTargetFontInformation()
        {
            if (GetBit(0, communicationCDC.m_dwFontInformation))
                this.targetFontInformationDialog.txtTaiwaneseFont.Text = XMLResourceManager.Default.GetMLString("WNV_INSTALLED_50");
            else
                this.targetFontInformationDialog.txtTaiwaneseFont.Text = XMLResourceManager.Default.GetMLString("WNV_NOT_INSTALLED_50");

            if (GetBit(1, communicationCDC.m_dwFontInformation))
                this.targetFontInformationDialog.txtKoreanFont.Text = XMLResourceManager.Default.GetMLString("WNV_INSTALLED_50");
            else
                this.targetFontInformationDialog.txtKoreanFont.Text = XMLResourceManager.Default.GetMLString("WNV_NOT_INSTALLED_50");

            if (GetBit(2, communicationCDC.m_dwFontInformation))
                this.targetFontInformationDialog.txtChineseFont.Text = XMLResourceManager.Default.GetMLString("WNV_INSTALLED_50");
            else
                this.targetFontInformationDialog.txtChineseFont.Text = XMLResourceManager.Default.GetMLString("WNV_NOT_INSTALLED_50");

            if (GetBit(3, communicationCDC.m_dwFontInformation))
                this.targetFontInformationDialog.txtJapaneseLargeFontSecond.Text = XMLResourceManager.Default.GetMLString("WNV_INSTALLED_50");
            else
                this.targetFontInformationDialog.txtJapaneseLargeFontSecond.Text = XMLResourceManager.Default.GetMLString("WNV_NOT_INSTALLED_50");

            if (GetBit(4, communicationCDC.m_dwFontInformation))
                this.targetFontInformationDialog.txtJapaneseLargeFontFirst.Text = XMLResourceManager.Default.GetMLString("WNV_INSTALLED_50");
            else
                this.targetFontInformationDialog.txtJapaneseLargeFontFirst.Text = XMLResourceManager.Default.GetMLString("WNV_NOT_INSTALLED_50");

            if (GetBit(5, communicationCDC.m_dwFontInformation) || GetBit(6, communicationCDC.m_dwFontInformation) || GetBit(7, communicationCDC.m_dwFontInformation))
                this.targetFontInformationDialog.txtEuropeanLargeFont.Text = XMLResourceManager.Default.GetMLString("WNV_INSTALLED_50");
            else
                this.targetFontInformationDialog.txtEuropeanLargeFont.Text = XMLResourceManager.Default.GetMLString("WNV_NOT_INSTALLED_50");

            if (GetBit(8, communicationCDC.m_dwFontInformation) || GetBit(9, communicationCDC.m_dwFontInformation))
                this.targetFontInformationDialog.txtCentralEuropeanFont.Text = XMLResourceManager.Default.GetMLString("WNV_INSTALLED_50");
            else
                this.targetFontInformationDialog.txtCentralEuropeanFont.Text = XMLResourceManager.Default.GetMLString("WNV_NOT_INSTALLED_50");

            if (GetBit(10, communicationCDC.m_dwFontInformation) || GetBit(11, communicationCDC.m_dwFontInformation))
                this.targetFontInformationDialog.txtBalticFont.Text = XMLResourceManager.Default.GetMLString("WNV_INSTALLED_50");
            else
                this.targetFontInformationDialog.txtBalticFont.Text = XMLResourceManager.Default.GetMLString("WNV_NOT_INSTALLED_50");

            if (GetBit(12, communicationCDC.m_dwFontInformation) || GetBit(13, communicationCDC.m_dwFontInformation))
                this.targetFontInformationDialog.txtCyrillicFont.Text = XMLResourceManager.Default.GetMLString("WNV_INSTALLED_50");
            else
                this.targetFontInformationDialog.txtCyrillicFont.Text = XMLResourceManager.Default.GetMLString("WNV_NOT_INSTALLED_50");

            if (GetBit(19, communicationCDC.m_dwFontInformation) && GetBit(20, communicationCDC.m_dwFontInformation) && GetBit(21, communicationCDC.m_dwFontInformation) && GetBit(22, communicationCDC.m_dwFontInformation) && GetBit(23, communicationCDC.m_dwFontInformation))
                this.targetFontInformationDialog.txtDictionary.Text = XMLResourceManager.Default.GetMLString("WNV_INSTALLED_50");
            else
                this.targetFontInformationDialog.txtDictionary.Text = XMLResourceManager.Default.GetMLString("WNV_NOT_INSTALLED_50");
        }

        /// <summary>
        /// Shifts the wanted bit down to position 0 and masks it. For data 0x0A (binary 1010),
        /// index 1 gives 0x05 &amp; 1 = 1, true, and index 2 gives 0x02 &amp; 1 = 0, false. C#
        /// keeps only the low five bits of a uint shift count, so index 32 would read bit 0.
        /// </summary>
        bool GetBit(int a_iBitIndex, UInt32 a_dwData)
        {
            if (((a_dwData >> a_iBitIndex) & 1) != 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Closing the modally shown dialog lets LoadDialogInformation, and with it the
        /// constructor, return.
        /// </summary>
        void btnOk_Click(object sender, EventArgs e)
        {
            this.targetInformationDialog.Close();
        }

        void btnOktargetFont_Click(object sender, EventArgs e)
        {
            this.targetFontInformationDialog.Close();
        }
    }
}
