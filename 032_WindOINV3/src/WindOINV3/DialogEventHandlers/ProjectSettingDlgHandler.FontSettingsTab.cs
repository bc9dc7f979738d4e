/*
 * Fills the project settings dialog's project details, printer, font settings, O-I link, memory
 * card, sub-host and USB flash drive tabs from projectSettingCDC or the communication CDC, and
 * writes some of them back. The font tab reads the file size of each optional font into dwFontSize
 * once. FontSettings_CheckBoxChanged then recomputes the optional size, the total rounded up to 64
 * KB and the remaining downloadable size. Font choices map to bits in a uint mask, and some
 * checkboxes own two or three bits. The O-I link and sub-host tabs are built in code, with a
 * TabControlPanel and TabItem, and added to the dialog's tab strip.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.DialogManager.UserControls.ProjectSetting;
using System.Diagnostics;
using WindOINV3.CDC;
using System.IO;
using WindLDR.Globals;
using WindOINV3.ProjectDB;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data;
using Common.Defines;
using System.Windows.Forms.Design;
using WindOINV4.TagManager;
using System.Globalization;
using UserControls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : WindOINV3.Common.CommonInterface.IDialogDestroy
    {
        #region Tab Project Details
        /// <summary>
        /// Maps a stored OS country code to a language combo index. Code 1 gives 1, code 2 gives 0,
        /// codes 3 to 8 give the code minus one, and any other code falls back to index 0, the same
        /// as code 2.
        /// </summary>
        private int GetLanguageIndexFromOSCountryCode(byte countryCode)
        {
            switch (countryCode)
            {
                case 1:
                    return 1;
                case 2:
                    return 0;
                case 3:
                    return 2;
                case 4:
                    return 3;
                case 5:
                    return 4;
                case 6:
                    return 5;
                case 7:
                    return 6;
                case 8:
                    return 7;
                default:
                    return 0;
            }
        }


        // Set the Project Details Info in ProjectsettingCDC
        private void SetProjectDetailsInfoInCDC()
        {
            // The selected combo index goes through GetOSCountryCodeFromIndex, so this mapping and
            // GetLanguageIndexFromOSCountryCode must be kept in step when languages are added.
            projectSettingCDC.OSCountryCode = GetOSCountryCodeFromIndex(projectDetailsTabPage.cbLanguage.SelectedIndex);
            projectSettingCDC.Comments = projectDetailsTabPage.txtComment.Text;
            projectSettingCDC.User = projectDetailsTabPage.txtUserName.Text;
        }
        #endregion

        #region Tab Printer
        // Initailize Printer tab form combo box.
        private void InitPrinterTab()
        {
            PopulateFormCombo();
        }

        // Popolate Form combo box.
        private void PopulateFormCombo()
        {
            // The form items are added in a fixed order: index 0 is the letter form and index 1 is
            // A4. The selection logic below depends on that order.
            printerTabTabPage.cmbFormCombo.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PRINTER_FORM_LETTER_50"));
            printerTabTabPage.cmbFormCombo.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PRINTER_FORM_A4_50"));

            // A4 is selected by default and is replaced only when the stored form is E_LETTER. Any
            // other stored value therefore shows as A4.
            printerTabTabPage.cmbFormCombo.SelectedItem = printerTabTabPage.cmbFormCombo.Items[1];

            if (projectSettingCDC.EPaperForm == ePaperForm.E_LETTER)
                printerTabTabPage.cmbFormCombo.SelectedIndex = 0;

            printerTabTabPage.chkReverse.Checked = projectSettingCDC.EReverseColor == eCheckState.E_CHECKED ? true : false;
        }
        #endregion

        #region Tab Font Settings
        private void InitFontSettingsTab()
        {
            // commCDC must be assigned before InitCheckBox and the other calls here read it.
            // initStringOfDownloadable must also be set before UpdateDownloadableProjectsize
            // formats the label text with it.
            commCDC = WNVManager.Default.CommunicationCDC;
            // Bits held in m_dwFontInformation are ORed into FontSettingInfo, so a bit set in
            // either one shows its checkbox as checked. The OR never clears a bit.
            commCDC.FontSettingInfo |= commCDC.m_dwFontInformation;
            initStringOfDownloadable = XMLResourceManager.Default.GetMLString("WNV_DOWNLOADABLE_PROJECT_SIZE_FONT_SETTINGS_50");

            // The steps run in order: checkboxes first, then the per-font sizes and maximum size,
            // then the standard size. Only then can UpdateDownloadableProjectsize sum them.
            InitCheckBox();
            LoadFontSettingsDialogInformation();
            GetStandardSizeCalculation();
            UpdateDownloadableProjectsize();
        }

        private void InitCheckBox()
        {
            fontSettingsTabPage.cbTaiwaneseFont.Checked = Helper.GetBit((ushort)0, commCDC.FontSettingInfo);
            fontSettingsTabPage.cbKoreanFont.Checked = Helper.GetBit((ushort)1, commCDC.FontSettingInfo);
            fontSettingsTabPage.cbChineseFont.Checked = Helper.GetBit((ushort)2, commCDC.FontSettingInfo);
            fontSettingsTabPage.cbJapaneseLargeFontSecond.Checked = Helper.GetBit((ushort)3, commCDC.FontSettingInfo);
            fontSettingsTabPage.cbJapaneseLargeFontFirst.Checked = Helper.GetBit((ushort)4, commCDC.FontSettingInfo);
            // Grouped checkboxes are checked when any one of their bits is set. Saving writes
            // every bit of the group, so a partly set group becomes fully set once it is stored.
            fontSettingsTabPage.cbEuropeanLargeFont.Checked = Helper.GetBit((ushort)5, commCDC.FontSettingInfo)
                || Helper.GetBit((ushort)6, commCDC.FontSettingInfo) || Helper.GetBit((ushort)7, commCDC.FontSettingInfo);
            fontSettingsTabPage.cbCentralEuropeanFont.Checked = Helper.GetBit((ushort)8, commCDC.FontSettingInfo)
                || Helper.GetBit((ushort)9, commCDC.FontSettingInfo);
            fontSettingsTabPage.cbBalticFont.Checked = Helper.GetBit((ushort)10, commCDC.m_dwFontInformation)
                || Helper.GetBit((ushort)11, commCDC.FontSettingInfo);
            fontSettingsTabPage.cbCyrillicFont.Checked = Helper.GetBit((ushort)12, commCDC.m_dwFontInformation)
                || Helper.GetBit((ushort)13, commCDC.FontSettingInfo);
            // The dictionary checkbox state comes only from m_dwFontInformation, through
            // Helper.IsDictionaryDataUsed, and not from FontSettingInfo.
            fontSettingsTabPage.chkDictionaryData.Checked = Helper.IsDictionaryDataUsed(commCDC.m_dwFontInformation);
        }

        /// <summary>
        /// Builds the font mask from the checkboxes. Bits 0 to 4 each belong to one checkbox.
        /// European uses bits 5 to 7, Central European 8 and 9, Baltic 10 and 11, and Cyrillic 12
        /// and 13. For example, only Korean and Baltic checked gives bits 1, 10 and 11.
        /// </summary>
        private uint CalculateAndGetFontSettingsInformationCDC()
        {
            // The mask starts at zero, so the result holds only the bits of checked boxes. No
            // earlier mask value carries over.
            uint tempData = 0;

            if (fontSettingsTabPage.cbTaiwaneseFont.Checked)
            {
                Helper.SetBit((ushort)0, ref tempData);
            }
            else
            {
                Helper.RemoveBit((ushort)0, ref tempData);
            }

            if (fontSettingsTabPage.cbKoreanFont.Checked)
            {
                Helper.SetBit((ushort)1, ref tempData);
            }
            else
            {
                Helper.RemoveBit((ushort)1, ref tempData);
            }

            if (fontSettingsTabPage.cbChineseFont.Checked)
            {
                Helper.SetBit((ushort)2, ref tempData);
            }
            else
            {
                Helper.RemoveBit((ushort)2, ref tempData);
            }

            if (fontSettingsTabPage.cbJapaneseLargeFontSecond.Checked)
            {
                Helper.SetBit((ushort)3, ref tempData);
            }
            else
            {
                Helper.RemoveBit((ushort)3, ref tempData);
            }

            if (fontSettingsTabPage.cbJapaneseLargeFontFirst.Checked)
            {
                Helper.SetBit((ushort)4, ref tempData);
            }
            else
            {
                Helper.RemoveBit((ushort)4, ref tempData);
            }

            if (fontSettingsTabPage.cbEuropeanLargeFont.Checked)
            {
                Helper.SetBit((ushort)5, ref tempData);
                Helper.SetBit((ushort)6, ref tempData);
                Helper.SetBit((ushort)7, ref tempData);
            }
            else
            {
                Helper.RemoveBit((ushort)5, ref tempData);
                Helper.RemoveBit((ushort)6, ref tempData);
                Helper.RemoveBit((ushort)7, ref tempData);
            }

            if (fontSettingsTabPage.cbCentralEuropeanFont.Checked)
            {
                Helper.SetBit((ushort)8, ref tempData);
                Helper.SetBit((ushort)9, ref tempData);
            }
            else
            {
                Helper.RemoveBit((ushort)8, ref tempData);
                Helper.RemoveBit((ushort)9, ref tempData);
            }

            if (fontSettingsTabPage.cbBalticFont.Checked)
            {
                Helper.SetBit((ushort)10, ref tempData);
                Helper.SetBit((ushort)11, ref tempData);
            }
            else
            {
                Helper.RemoveBit((ushort)10, ref tempData);
                Helper.RemoveBit((ushort)11, ref tempData);
            }

            if (fontSettingsTabPage.cbCyrillicFont.Checked)
            {
                Helper.SetBit((ushort)12, ref tempData);
                Helper.SetBit((ushort)13, ref tempData);
            }
            else
            {
                Helper.RemoveBit((ushort)12, ref tempData);
                Helper.RemoveBit((ushort)13, ref tempData);
            }

            // The dictionary bits are set only when the current OI type enables the font
            // dictionary and the box is checked. On other OI types a checked but hidden box adds
            // nothing.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsFontDictionaryEnabled() && fontSettingsTabPage.chkDictionaryData.Checked)
            {
                Helper.SetBit((ushort)(eFontBitValues.FONT_DICTI_DATA_16G_BIT), ref tempData);
                Helper.SetBit((ushort)(eFontBitValues.FONT_DICTI_DATA_16M_BIT), ref tempData);
                Helper.SetBit((ushort)(eFontBitValues.FONT_DICTI_DATA_64M_BIT), ref tempData);
                Helper.SetBit((ushort)(eFontBitValues.FONT_DICTI_DATA_128M_BIT), ref tempData);
                Helper.SetBit((ushort)(eFontBitValues.FONT_DICTI_DATA_256M_BIT), ref tempData);
            }
            else
            {
                // Remove dictionary bit if not required
                Helper.RemoveBit((ushort)(eFontBitValues.FONT_DICTI_DATA_16G_BIT), ref tempData);
                Helper.RemoveBit((ushort)(eFontBitValues.FONT_DICTI_DATA_16M_BIT), ref tempData);
                Helper.RemoveBit((ushort)(eFontBitValues.FONT_DICTI_DATA_64M_BIT), ref tempData);
                Helper.RemoveBit((ushort)(eFontBitValues.FONT_DICTI_DATA_128M_BIT), ref tempData);
                Helper.RemoveBit((ushort)(eFontBitValues.FONT_DICTI_DATA_256M_BIT), ref tempData);
            }

            return tempData;
        }


        //Loads Font Settings dialog information
        public void LoadFontSettingsDialogInformation()
        {
            // Slots 0 to 17 hold the standard optional font sizes, indexed by the eFontBitValues
            // value. When the dictionary is enabled, slots 18 to 22 are added for dictionary file
            // sizes.
            int standardFontCnt = 18;

            dwFontSize = new decimal[standardFontCnt];

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsFontDictionaryEnabled())
                dwFontSize = new decimal[standardFontCnt + 5];

            string strFileName;
            int k = 0;
            // Each of the 18 font paths must exist. FileInfo.Length throws FileNotFoundException
            // for a missing file, which ends this load before the maximum size is read.
            for (k = 0; k < standardFontCnt; k++)
            {
                strFileName = ConfigurationDataBase.Default.ProjectData.QueryFontFilePath((eFontBitValues)k);
                FileInfo fileInfo = new FileInfo(strFileName);
                dwFontSize[k] = (uint)fileInfo.Length;
            }
            dwMaximumDownloadableProjectsize = ConfigurationDataBase.Default.ProjectData.QueryMaxProjectDataSize();
            // The downloadable size starts at the full maximum. UpdateDownloadableProjectsize
            // later subtracts the rounded font total from it.
            dwDownloadableProjectsize = dwMaximumDownloadableProjectsize;

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsFontDictionaryEnabled())
            {
                fontSettingsTabPage.chkDictionaryData.Visible = true;
                // Dictionary paths are walked from the 256M value down to the 16G value. Each file
                // that exists fills the next slot from index 18 upward. A missing file is skipped,
                // which leaves its trailing slot at zero and shifts the later sizes down one slot.
                for (int j = (int)eFontDictionaryBitValues.FONT_DICTI_DATA_256M_BIT; j >= (int)eFontDictionaryBitValues.FONT_DICTI_DATA_16G_BIT; j--)
                {
                    strFileName = ConfigurationDataBase.Default.ProjectData.QueryFontDictionaryPath((eFontDictionaryBitValues)j);
                    if (File.Exists(strFileName))
                    {
                        using (FileStream fileStream = File.Open(strFileName, FileMode.Open, FileAccess.Read))
                        {
                            // k carries on from the standard font loop, so the first dictionary
                            // size lands in slot 18. That is where
                            // SetAndGetTotalOptionalSizeCalculatation starts reading dictionary
                            // sizes.
                            dwFontSize[k] = (ulong)fileStream.Length;
                            k++;
                        }
                    }
                }
            }
            else
            {
                fontSettingsTabPage.chkDictionaryData.Visible = false;
                // With the dictionary checkbox hidden, the downloadable size label moves up into
                // its place so no gap is left.
                fontSettingsTabPage.lxDownloadableprojectsize.Top = fontSettingsTabPage.chkDictionaryData.Top;
            }
        }

        // Calculate Standard Font size
        private void GetStandardSizeCalculation()
        {
            string strFileName = string.Empty;
            try
            {
                // The standard size is the sum of four fixed runtime font files under the
                // configuration data path. Each path is built by plain string concatenation onto
                // that prefix.
                strFileName = CDC.Helper.GetConfigurationDataPath() + "COMMON\\RUNTIMESYS\\Japanese.bin";
                FileInfo fileInfo = new FileInfo(strFileName);
                // The sizes are added with += onto the current field value, so the result also
                // includes whatever dwStandardFontSize held before this call.
                dwStandardFontSize += fileInfo.Length;
                strFileName = CDC.Helper.GetConfigurationDataPath() + "COMMON\\RUNTIMESYS\\STROKE_EUROPEAN.BIN";
                fileInfo = new FileInfo(strFileName);
                dwStandardFontSize += fileInfo.Length;
                strFileName = CDC.Helper.GetConfigurationDataPath() + "COMMON\\RUNTIMESYS\\OUTLINE_EUROPEAN.BIN";
                fileInfo = new FileInfo(strFileName);
                dwStandardFontSize += fileInfo.Length;
                strFileName = CDC.Helper.GetConfigurationDataPath() + "COMMON\\RUNTIMESYS\\7-SEGMENT_EUROPEAN.BIN";
                fileInfo = new FileInfo(strFileName);
                dwStandardFontSize += fileInfo.Length;
            }
            catch
            {
                // On any failure the field is reset to dwStandardFontSizeFix and the exception is
                // rethrown. The text box below is then not updated, and the caller receives the
                // error.
                dwStandardFontSize = dwStandardFontSizeFix;
                throw;
            }
            fontSettingsTabPage.txtStandardFontSize.Text = dwStandardFontSize.ToString("N0", CultureInfo.InvariantCulture);
        }

        // Get Total Optional Size Calculation
        private decimal SetAndGetTotalOptionalSizeCalculatation()
        {
            // The running total is reset before summing, so each call reflects only the checkboxes
            // as they are now. The first branch assigns instead of adding because the total is
            // still zero at that point.
            dwOptionalFontSize = 0;

            if (fontSettingsTabPage.cbTaiwaneseFont.Checked)
            {
                dwOptionalFontSize = dwFontSize[0];
            }

            if (fontSettingsTabPage.cbKoreanFont.Checked)
            {
                dwOptionalFontSize += dwFontSize[1];
            }

            if (fontSettingsTabPage.cbChineseFont.Checked)
            {
                dwOptionalFontSize += dwFontSize[2];
            }

            if (fontSettingsTabPage.cbJapaneseLargeFontSecond.Checked)
            {
                dwOptionalFontSize += dwFontSize[3];
            }

            if (fontSettingsTabPage.cbJapaneseLargeFontFirst.Checked)
            {
                dwOptionalFontSize += dwFontSize[4];
            }

            // The sizes added per checkbox match the bits that
            // CalculateAndGetFontSettingsInformationCDC sets for it. If a font group changes, both
            // methods need the same edit.
            if (fontSettingsTabPage.cbEuropeanLargeFont.Checked)
            {
                dwOptionalFontSize += dwFontSize[5];
                dwOptionalFontSize += dwFontSize[6];
                dwOptionalFontSize += dwFontSize[7];
            }

            if (fontSettingsTabPage.cbCentralEuropeanFont.Checked)
            {
                dwOptionalFontSize += dwFontSize[8];
                dwOptionalFontSize += dwFontSize[9];
            }

            if (fontSettingsTabPage.cbBalticFont.Checked)
            {
                dwOptionalFontSize += dwFontSize[10];
                dwOptionalFontSize += dwFontSize[11];
            }

            if (fontSettingsTabPage.cbCyrillicFont.Checked)
            {
                dwOptionalFontSize += dwFontSize[12];
                dwOptionalFontSize += dwFontSize[13];
            }

            // Slots 18 to 22 are summed together. A slot left unfilled because its dictionary file
            // was missing adds zero.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsFontDictionaryEnabled() && fontSettingsTabPage.chkDictionaryData.Checked)
            {
                dwOptionalFontSize += dwFontSize[18];
                dwOptionalFontSize += dwFontSize[19];
                dwOptionalFontSize += dwFontSize[20];
                dwOptionalFontSize += dwFontSize[21];
                dwOptionalFontSize += dwFontSize[22];
            }

            fontSettingsTabPage.txtOptionalFontsize.Text = dwOptionalFontSize.ToString("N0", CultureInfo.InvariantCulture);
            return dwOptionalFontSize;
        }

        /// <summary>
        /// Recomputes the whole size display from the current checkbox states. For example, an
        /// optional size of 100,000 plus a standard size of 200,000 gives 300,000, which rounds up
        /// to 327,680, and the downloadable size is the maximum minus 327,680.
        /// </summary>
        private void UpdateDownloadableProjectsize()
        {
            SetAndGetTotalOptionalSizeCalculatation();

            dwTotalFontSize = dwOptionalFontSize + dwStandardFontSize;

            // The total is rounded up to a multiple of 64 KB before it is subtracted, so the
            // downloadable size always drops in 65,536-byte steps.
            dwTotalFontSize = CeilingToMutilSize(dwTotalFontSize);

            fontSettingsTabPage.txtTotalFontSize.Text = dwTotalFontSize.ToString("N0", CultureInfo.InvariantCulture);

            dwDownloadableProjectsize = dwMaximumDownloadableProjectsize - dwTotalFontSize;

            fontSettingsTabPage.lxDownloadableprojectsize.Text = string.Format(initStringOfDownloadable, dwDownloadableProjectsize.ToString("N0", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The shared handler for the font checkboxes. It only refreshes the size display and does
        /// not update the font mask.
        /// </summary>
        public void FontSettings_CheckBoxChanged(Object sender, EventArgs e)
        {
            UpdateDownloadableProjectsize();
        }

        /// <summary>
        /// Rounds size up to the next multiple of 65,536. For example, 100,000 / 65,536 ≈ 1.53, the
        /// ceiling is 2, and the result is 131,072. An exact multiple such as 65,536 is unchanged,
        /// and 0 stays 0.
        /// </summary>
        private decimal CeilingToMutilSize(decimal size)
        {
            decimal mutilSize = 64 * 1024;
            return (Math.Ceiling(size / (mutilSize)) * (mutilSize));
        }
        #endregion
        #region O-I Link Settings

        private void InitializeOILinkTab()
        {
            // The O-I link control gets projectSettingCDC at construction. The panel docks it to
            // fill, then becomes the AttachedControl of the new TabItem, which is appended to the
            // dialog's tabs.
            OILinkTabControl = new OILinkTab(projectSettingCDC);
            OILinkTabControl.Dock = DockStyle.Fill;

            OILinkTabCP = new TabControlPanel { Dock = DockStyle.Fill };
            OILinkTabCP.Style.Border = eBorderType.SingleLine;
            OILinkTabCP.Style.BackColor1.Color = SystemColors.Control;
            OILinkTabCP.Style.BackColor2.Color = SystemColors.Control;
            OILinkTabCP.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            OILinkTabCP.Style.BorderColor.Color = Color.FromArgb(70, 70, 70);
            OILinkTabCP.Style.GradientAngle = 90;

            OILinkTabCP.Controls.Add(OILinkTabControl);
            String tabText = XMLResourceManager.Default.GetMLString("WNV_O_I_LINK_TAB");
            OIlinktabItem = new TabItem
            {
                AttachedControl = OILinkTabCP,
                Name = "OILinkTabItem",
                Text = tabText
            };
            OILinkTabCP.TabIndex = 4;
            OILinkTabCP.TabItem = OIlinktabItem;
            projectSettingDialog.tabScreenProperties.Tabs.Add(OIlinktabItem);
            OIlinktabItem.Visible = true;

            // UpdateSlaveMasterControl runs only when CheckForOILinkIsSet reports that no O-I link
            // is set for this project.
            if (!OILinkTabControl.CheckForOILinkIsSet(projectSettingCDC))
            {
                OILinkTabControl.UpdateSlaveMasterControl(projectSettingCDC, true, true, false);
            }

        }

        /// <summary>
        /// Both ref parameters are replaced with new instances, so the caller's fields point at the
        /// new tab item and panel. The panel and item are linked both ways, but the item is not
        /// added to any tab strip here.
        /// </summary>
        protected void CreateTabPage(ref TabItem tabItem, ref TabControlPanel tabControlPanel, UserControl userControl)
        {
            tabItem = new TabItem();
            tabControlPanel = new TabControlPanel();
            tabControlPanel.Dock = DockStyle.Fill; // Fills the screen area
            tabControlPanel.Location = new Point(0, 22);
            tabControlPanel.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel.Size = new Size(700, 500);

            tabControlPanel.Style.BackColor1.Color = SystemColors.Control;
            tabControlPanel.Style.BackColor2.Color = SystemColors.Control;
            tabControlPanel.Style.Border = eBorderType.SingleLine;
            tabControlPanel.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);

            tabControlPanel.TabItem = tabItem;
            tabControlPanel.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            tabControlPanel.Style.GradientAngle = 90;
            tabControlPanel.TabItem = tabItem;

            // The user control is placed relative to the panel's location of (0, 22). That gives
            // (5, 2).
            userControl.Location = new Point(tabControlPanel.Location.X + 5, tabControlPanel.Location.Y - 20);
            userControl.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel.Controls.Add(userControl);

            tabItem.AttachedControl = tabControlPanel;
        }
        #endregion
        #region Memory Card Tab
        // Initialize Memory Card tab
        private void InitMemoryCardTab()
        {
            // Screenshot erasing is offered only on OI types that support it.
            // OnSelectUseEraseFunction also keeps the box disabled and unchecked on other types.
            MemoryCardTabTabPage.chkEraseAllScreenshotFiles.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsEraseAllScreenshotFilesEnable();

            MemoryCardTabTabPage.txtFolderName.Text = projectSettingCDC.CFAccessFolder;
            MemoryCardTabTabPage.chkUseEraseFunction.Checked = projectSettingCDC.UseEraseFunction == eCheckState.E_CHECKED ? true : false;
            // When enabled, OnSelectUseEraseFunction checks all the erase boxes. The stored states
            // are restored on the lines after it, so the saved choices win over those defaults.
            // Moving this call below them would overwrite the saved values.
            OnSelectUseEraseFunction(MemoryCardTabTabPage.chkUseEraseFunction.Checked);

            MemoryCardTabTabPage.chkEraseAllAlarmLogFile.Checked = projectSettingCDC.EraseAllAlarmLogFiles == eCheckState.E_CHECKED ? true : false;
            MemoryCardTabTabPage.chkEraseAllDataLogFile.Checked = projectSettingCDC.EraseAllLoggingFiles == eCheckState.E_CHECKED ? true : false;
            MemoryCardTabTabPage.chkEraseAllOperationLogFile.Checked = projectSettingCDC.EraseAllOperationLogFiles == eCheckState.E_CHECKED ? true : false;
            MemoryCardTabTabPage.chkEraseAllScreenshotFiles.Checked = projectSettingCDC.EraseAllCaptureFile == eCheckState.E_CHECKED ? true : false;
            MemoryCardTabTabPage.Refresh();
        }
        #endregion
        #region SubHost Tab
        private void InitializeSubHostTab()
        {
            // The sub-host control is built with projectSettingCDC and the current bit separator.
            // Its tab panel is set up the same way as the O-I link tab's.
            subHostTabControl = new SubHostCommunicationTab(projectSettingCDC, StaticVariables.CURRENT_BIT_SEPERATOR);
            subHostTabControl.Dock = DockStyle.Fill;

            subHostTabCP = new TabControlPanel { Dock = DockStyle.Fill };
            subHostTabCP.Style.Border = eBorderType.SingleLine;
            subHostTabCP.Style.BackColor1.Color = SystemColors.Control;
            subHostTabCP.Style.BackColor2.Color = SystemColors.Control;
            subHostTabCP.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            subHostTabCP.Style.BorderColor.Color = Color.FromArgb(70, 70, 70);
            subHostTabCP.Style.GradientAngle = 90;

            subHostTabCP.Controls.Add(subHostTabControl);
            String tabText = XMLResourceManager.Default.GetMLString("WNV_SHCTAB_TAB_NAME");
            subHostTabItem = new TabItem
            {
                AttachedControl = subHostTabCP,
                Name = "subHostTabItem",
                Text = tabText
            };
            subHostTabCP.TabIndex = 5;
            subHostTabCP.TabItem = subHostTabItem;
            projectSettingDialog.tabScreenProperties.Tabs.Add(subHostTabItem);
            // The tab is always added, but it is shown only when the current OI type supports
            // sub-host.
            subHostTabItem.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSupportSubHost();//OS support should be validate, so set initial visible state 

            if (projectSettingCDC.ExtendHostCommunicationCDC.MonitorOfAllStationNoCheckState == eCheckState.E_CHECKED)
            {
                subHostTabControl.chkAllStationNo.Checked = true;
                NV3HelperFunctions.UpdateTextBoxValues(subHostTabControl.txtAllStationNo, projectSettingCDC.ExtendHostCommunicationCDC.MonitorOfAllStationNo);
            }

            // The each-station button and text box are enabled only while their checkbox is
            // checked. When it is not checked, both controls are disabled and the stored value is
            // not loaded into the text box.
            if (projectSettingCDC.ExtendHostCommunicationCDC.MonitorOfEachStationNoCheckState == eCheckState.E_CHECKED)
            {
                subHostTabControl.chkEachStationNo.Checked = true;
                subHostTabControl.btnEachStationNo.Enabled = true;
                subHostTabControl.txtEachStationNo.Enabled = true;
                NV3HelperFunctions.UpdateTextBoxValues(subHostTabControl.txtEachStationNo, projectSettingCDC.ExtendHostCommunicationCDC.MonitorOfEachStationNo);
            }
            else
            {
                subHostTabControl.btnEachStationNo.Enabled = false;
                subHostTabControl.txtEachStationNo.Enabled = false;
                subHostTabControl.chkEachStationNo.Checked = false;
            }
            // The device type list must be refreshed before its SelectedIndex is set.
            // RefreshAddressNumericUpDown then calls SelectedItem.ToString(), which needs a valid
            // selection, or it throws NullReferenceException.
            RefreshDeviceTypeComboBox(subHostTabControl.cmbDeviceType, subHostTabControl.cmbProtocol.SelectedIndex);//Refresh or check device range
            subHostTabControl.cmbDeviceType.SelectedIndex = subHostTabControl.Devicetypeselectedindex;
            RefreshAddressNumericUpDown(subHostTabControl.cmbProtocol.SelectedIndex, subHostTabControl.cmbDeviceType.SelectedItem.ToString(), subHostTabControl.address);
            //Only For BW Value When Dialog Open
            subHostTab_SetAllBWValue();
            subHostTab_ReflashAllControls();
            // This is called last, after all the control values above have been filled.
            SubHostCommunicationTabSubscribeEvents();
        }
        /// <summary>
        /// Scans 64 grid rows. Each row's column 1 value must be non-null because ToString is
        /// called on it. For a cell such as "A:B C", the text after the colon in the first token
        /// ("B") is compared with the first word of each device type item. On a match,
        /// subHostTab_SetBWValue gets the row, the item and "C".
        /// </summary>
        public void subHostTab_SetAllBWValue()
        {
            for (int j = 0; j < 64; j++)
            {
                string tempDeviceName = subHostTabControl.LLRDataGridView[1, j].Value.ToString();
                if (!string.IsNullOrEmpty(tempDeviceName))
                {
                    foreach (string item in subHostTabControl.cmbDeviceType.Items)
                    {
                        string temprea = item.ToString().Split(' ')[0];
                        string[] tempDeviceArray = tempDeviceName.Split(' ');
                        // A cell with no space, or whose first token has no colon, never matches,
                        // because its prefix is empty. Every matching combo item triggers its own
                        // call.
                        if (tempDeviceArray.Length > 1)
                        {
                            string[] tempsArray = tempDeviceArray[0].Split(':');
                            string tempre = tempsArray.Count() > 1 ? tempsArray[1] : string.Empty;
                            if (tempre == temprea)
                            {
                                subHostTab_SetBWValue(j, item, tempDeviceArray[1]);
                            }

                        }
                    }
                }
            }
        }
        #endregion

        #region Event  Tab Memory Card
        /// <summary>
        /// Enables or disables all erase-related controls together. Enabling checks every erase box
        /// and loads the stored trigger device. Disabling unchecks them and clears the trigger
        /// device in both the text box and projectSettingCDC, so that clearing reaches the CDC at
        /// once.
        /// </summary>
        private void OnSelectUseEraseFunction(bool isEraseFunctionUsed)
        {
            MemoryCardTabTabPage.chkEraseAllAlarmLogFile.Enabled = isEraseFunctionUsed;
            MemoryCardTabTabPage.chkEraseAllDataLogFile.Enabled = isEraseFunctionUsed;
            MemoryCardTabTabPage.chkEraseAllOperationLogFile.Enabled = isEraseFunctionUsed;
            // The screenshot option can only be enabled when the OI type supports it, whatever the
            // isEraseFunctionUsed is.
            MemoryCardTabTabPage.chkEraseAllScreenshotFiles.Enabled = CurrentOITypeHelper.Instance.CurrentOIType.IsEraseAllScreenshotFilesEnable() ? isEraseFunctionUsed : false;
            MemoryCardTabTabPage.lblTriggerDevice.Enabled = isEraseFunctionUsed;
            MemoryCardTabTabPage.txtTriggerDevice.Enabled = isEraseFunctionUsed;
            MemoryCardTabTabPage.btnTriggerDevice.Enabled = isEraseFunctionUsed;

            if (isEraseFunctionUsed)
            {
                NV3HelperFunctions.UpdateTextBoxValues(MemoryCardTabTabPage.txtTriggerDevice, projectSettingCDC.EraseTriggerDeviceCFCard);
                MemoryCardTabTabPage.chkEraseAllAlarmLogFile.Checked = isEraseFunctionUsed;
                MemoryCardTabTabPage.chkEraseAllDataLogFile.Checked = isEraseFunctionUsed;
                MemoryCardTabTabPage.chkEraseAllOperationLogFile.Checked = isEraseFunctionUsed;
                MemoryCardTabTabPage.chkEraseAllScreenshotFiles.Checked = CurrentOITypeHelper.Instance.CurrentOIType.IsEraseAllScreenshotFilesEnable() ? isEraseFunctionUsed : false;
            }
            else
            {
                MemoryCardTabTabPage.txtTriggerDevice.Text = string.Empty;
                MemoryCardTabTabPage.chkEraseAllAlarmLogFile.Checked = false;
                MemoryCardTabTabPage.chkEraseAllDataLogFile.Checked = false;
                MemoryCardTabTabPage.chkEraseAllOperationLogFile.Checked = false;
                MemoryCardTabTabPage.chkEraseAllScreenshotFiles.Checked = false;
                projectSettingCDC.EraseTriggerDeviceCFCard = string.Empty;
            }
        }

        private void btnTriggerDevice_Click(Object sender, EventArgs e)
        {
            try
            {
                // Support BIM / bit flag in trigger condition
                NV3HelperFunctions.ShowTCEDialogForAll(MemoryCardTabTabPage.txtTriggerDevice,"BIT_R_RW");
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
            }
        }

        // Check Use erase function checkbox
        private void chkUseEraseFunction_CheckedChanged(Object sender, EventArgs e)
        {
            OnSelectUseEraseFunction(MemoryCardTabTabPage.chkUseEraseFunction.Checked);
        }
        #endregion
        #region Initialize USB Flash Drive

        private void InitializeUSBFlashDriveTab()
        {
            // The popup checkbox is restored before EnableDisablePopupScreenWhenUSBControls runs,
            // so the controls' enabled state matches the stored setting.
            projectSettingDialog.chkEnableUSBAutoRun.Checked = projectSettingCDC.AutoRun == eCheckState.E_CHECKED ? true : false;
            projectSettingDialog.chkOpenPopupWhenUSB.Checked = projectSettingCDC.ShowPopUp == eCheckState.E_CHECKED ? true : false;

            EnableDisablePopupScreenWhenUSBControls(projectSettingDialog.chkOpenPopupWhenUSB.Checked);
            // The screen number accepts 1 to 3015. MinValue and MaxValue are set before Value, so
            // the range is in place when the stored number is applied.
            projectSettingDialog.ipScreenNo.MaxValue = 3015;
            projectSettingDialog.ipScreenNo.MinValue = 1;
            projectSettingDialog.ipScreenNo.Value = (int)projectSettingCDC.PopupScreenNo;

            // The coordinate limits come from the base screen size. For example, a width of 800
            // allows X values from 0 to 799, and the Y limit is set from the height the same way.
            Size baseScreenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
            projectSettingDialog.ipXCordinate.MaxValue = baseScreenSize.Width - 1;
            projectSettingDialog.ipXCordinate.MinValue = 0;
            projectSettingDialog.ipXCordinate.Value = (int)projectSettingCDC.CordinateX;

            projectSettingDialog.ipYCordinate.MaxValue = baseScreenSize.Height - 1;
            projectSettingDialog.ipYCordinate.MinValue = 0;
            projectSettingDialog.ipYCordinate.Value = (int)projectSettingCDC.CordinateY;
        }

        #endregion        
    }
}
