/*
 * Converts the font settings of a line chart when a project moves to an OI type whose outline-font
 * support differs, or when it is scaled to a new screen size, and holds helpers used by screen
 * editing and monitoring. For each text area of the chart (date and time, cursor, and each Y-axis
 * tick scale), ConvertLineChartFontInfoAndSize first measures a target box with GetTxtSizeByRatio.
 * It then converts the font type with ConvertFontType or ConvertFontIndexOfChart if support
 * differs, and lets GetFontSizeOrMagnification pick sizes that fit the box before writing them
 * back. SetONOFFStateForComponent and RestoreONOFFStateForComponent share one stack of saved
 * images and must be called as a pair on the same component with the same lamp flag.
 * InitialMonitorDelegate must run before the monitor module calls any MonitorDelegate callback.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WINDLDR.NV3UserControls.Online;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.FontManager;
using WindOINV3.Windows;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;
using MultiOIType = WindOINV3.Common.MultiOIType;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Convert all font size and allow buffer to re calculate the min and max
        /// Apply for Line Chart
        /// Copy from ILineChartDialog.cs
        /// </summary>
        /// <param name="isOldSupportFreeFont"> = pre Ver 4.10.1.0
        /// If isOldSupportFreeFont = true mean old O.I. v 4.7/4.8/488
        /// </param>
        /// <param name="wConvertRatio">New OI Screen width/Source OI Screen width</param>
        /// <param name="hConvertRatio">New OI Screen height/Source OI Screen height</param>
        public void ConvertLineChartFontInfoAndSize(IComponent com, bool isOldSupportFreeFont, double wConvertRatio = 1.0, double hConvertRatio = 1.0, bool isZoomingConversion = false)
        {
            // The same box, magnification and size locals are reused for every text area, so each
            // GetFontSizeOrMagnification call starts from the values the previous call left in the
            // ref variables.
            Size txtMaxSize = new Size();
            bool isTTFontConverted = false;

            eMagnification magW = eMagnification.X1;
            eMagnification magH = eMagnification.X1;
            int fontWidth = 8;
            int outlineSize = 16;

            // True only when the source's free-font support differs from the current OI type's
            // outline-font support. For example, source true and current false gives true, while
            // false and false gives false and leaves all font types as they are.
            isTTFontConverted = (isOldSupportFreeFont != MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled());

            // The caller must pass a PartObjectComponent whose partDataCDC is a LineChartCDC,
            // because the result is used without a null check.
            LineChartCDC lineChartCDC = (com as PartObjectComponent).partDataCDC as LineChartCDC;
            // The chart font type before conversion is kept so the tick scales below can be
            // measured with the font they were laid out in. Their new sizes are then chosen with
            // the font type set on the next line.
            var oldFontType = lineChartCDC.FontType;
            // The chart switches to OutlineTypef50 when the current OI type has outline fonts, and
            // otherwise to the CJK32 bitmap font, whatever it held before.
            lineChartCDC.FontType = MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? (byte)eFontType.OutlineTypef50 : (byte)BitmapFontType.CJK32;

            //LineChart 內部更動變形只存在日期與光標，沒有縮放功能
            //Date and Time and cursorDate
            txtMaxSize = this.GetTxtSizeByRatio(
                lineChartCDC.DateAndTimeDataInfoCDC.DateFontType, lineChartCDC.DateAndTimeDataInfoCDC.DateWidthMagnification, lineChartCDC.DateAndTimeDataInfoCDC.DateHeightMagnification, lineChartCDC.DateAndTimeDataInfoCDC.DateFontWidth, lineChartCDC.DateAndTimeDataInfoCDC.OutlineFontSize, isOldSupportFreeFont, wConvertRatio, hConvertRatio, isZoomingConversion);

            // The date font type is converted only after the box has been measured, so the
            // measurement reflects the source font.
            if (isTTFontConverted)
            {
                // hasStandard is true here, so Standard and OutlineTypef50 swap directly instead
                // of going through Helper.GetFontTypeBetweenOIType.
                lineChartCDC.DateAndTimeDataInfoCDC.DateFontType = this.ConvertFontType(lineChartCDC.DateAndTimeDataInfoCDC.DateFontType, isOldSupportFreeFont, true);
            }

            int magType1 = 0;
            // The measured box and the (possibly converted) font type go in, and the outline size,
            // both magnifications and the font width come back through the ref arguments.
            Default.GetFontSizeOrMagnification(com, txtMaxSize, lineChartCDC.DateAndTimeDataInfoCDC.DateFontType, 0, ref outlineSize, ref magType1, ref magW, ref magH, ref fontWidth);
            lineChartCDC.DateAndTimeDataInfoCDC.OutlineFontSize = outlineSize;
            lineChartCDC.DateAndTimeDataInfoCDC.DateWidthMagnification = magW;
            lineChartCDC.DateAndTimeDataInfoCDC.DateHeightMagnification = magH;
            lineChartCDC.DateAndTimeDataInfoCDC.DateFontWidth = (byte)fontWidth;
            // The style becomes Outline2Edge only when the source lacked free fonts and the
            // current type has outline fonts. In every other case the existing style is kept.
            lineChartCDC.DateAndTimeDataInfoCDC.DateTextStyle = (!isOldSupportFreeFont && MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()) ? eTextStyle.Outline2Edge : lineChartCDC.DateAndTimeDataInfoCDC.DateTextStyle;

            // The cursor text runs the same measure, convert and fit sequence as the date text,
            // reading and writing CursorInfoCDC instead.
            txtMaxSize = this.GetTxtSizeByRatio(
                lineChartCDC.CursorInfoCDC.DateFontType, lineChartCDC.CursorInfoCDC.DateWidthMagnification, lineChartCDC.CursorInfoCDC.DateHeightMagnification, lineChartCDC.CursorInfoCDC.DateFontWidth, lineChartCDC.CursorInfoCDC.OutlineFontSize, isOldSupportFreeFont, wConvertRatio, hConvertRatio, isZoomingConversion);

            if (isTTFontConverted)
            {
                lineChartCDC.CursorInfoCDC.DateFontType = this.ConvertFontType(lineChartCDC.CursorInfoCDC.DateFontType, isOldSupportFreeFont, true);
            }

            magType1 = 0;
            Default.GetFontSizeOrMagnification(com, txtMaxSize, lineChartCDC.CursorInfoCDC.DateFontType, 0, ref outlineSize, ref magType1, ref magW, ref magH, ref fontWidth);
            lineChartCDC.CursorInfoCDC.OutlineFontSize = outlineSize;
            lineChartCDC.CursorInfoCDC.DateWidthMagnification = magW;
            lineChartCDC.CursorInfoCDC.DateHeightMagnification = magH;
            lineChartCDC.CursorInfoCDC.DateFontWidth = (byte)fontWidth;
            lineChartCDC.CursorInfoCDC.DateTextStyle = (!isOldSupportFreeFont && MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()) ? eTextStyle.Outline2Edge : lineChartCDC.CursorInfoCDC.DateTextStyle;

            //Tick scale
            for (int j = 0; j < lineChartCDC.AxisData.YAxisData.YAxisCount; j++)
            {
                // The scale's No, not the loop index j, is the key into DicScaleFontSizeIndex, so
                // that dictionary must hold an entry for each scale's No.
                int index = lineChartCDC.AxisData.YAxisData.LstYScaleData[j].No;

                // The tick font type is resolved against the pre-conversion chart font type saved
                // in oldFontType, so the box matches what the source screen showed.
                txtMaxSize = this.GetTxtSizeByRatio(
                    Helper.GetChartObjectScaleFontType(lineChartCDC.AxisData.YAxisData.LstYScaleData[j].YScalePageStr.Tick_byFontType, oldFontType), lineChartCDC.AxisData.YAxisData.LstYScaleData[j].YScalePageStr.TickWidthMagnification, lineChartCDC.AxisData.YAxisData.LstYScaleData[j].YScalePageStr.TickHeightMagnification, lineChartCDC.AxisData.YAxisData.LstYScaleData[j].YScalePageStr.Tick_byFontWidth, lineChartCDC.AxisData.YAxisData.DicScaleFontSizeIndex[index], isOldSupportFreeFont, wConvertRatio, hConvertRatio, isZoomingConversion);

                // Unlike the date and cursor text, tick scales store a small font index converted
                // by ConvertFontIndexOfChart. Their text style changes only inside this branch.
                if (isTTFontConverted)
                {
                    lineChartCDC.AxisData.YAxisData.LstYScaleData[j].YScalePageStr.Tick_byFontType = this.ConvertFontIndexOfChart(lineChartCDC.AxisData.YAxisData.LstYScaleData[j].YScalePageStr.Tick_byFontType, isOldSupportFreeFont);
                    lineChartCDC.AxisData.YAxisData.LstYScaleData[j].YScalePageStr.TickTextStyle = (!isOldSupportFreeFont && MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()) ? eTextStyle.Outline2Edge : lineChartCDC.AxisData.YAxisData.LstYScaleData[j].YScalePageStr.TickTextStyle;
                }

                magType1 = 0;
                // Here the tick font type is resolved against the chart's new FontType, so the
                // fitted size suits the font the chart will now use.
                Default.GetFontSizeOrMagnification(com, txtMaxSize, Helper.GetChartObjectScaleFontType(lineChartCDC.AxisData.YAxisData.LstYScaleData[j].YScalePageStr.Tick_byFontType, lineChartCDC.FontType), 0, ref outlineSize, ref magType1, ref magW, ref magH, ref fontWidth);
                // The fitted outline size is written back under the same No key it was read from.
                lineChartCDC.AxisData.YAxisData.DicScaleFontSizeIndex[index] = outlineSize;
                lineChartCDC.AxisData.YAxisData.LstYScaleData[j].YScalePageStr.TickWidthMagnification = magW;
                lineChartCDC.AxisData.YAxisData.LstYScaleData[j].YScalePageStr.TickHeightMagnification = magH;
                lineChartCDC.AxisData.YAxisData.LstYScaleData[j].YScalePageStr.Tick_byFontWidth = (byte)fontWidth;
            }
        }

        private Size GetTxtSizeByRatio(byte fontType, eMagnification oldWidth, eMagnification oldHeight, int fontSize, int oldOutlineSize, bool isOldSupportFreeFont, double wConvertRatio, double hConvertRatio, bool isZoomingConversion)
        {
            // The box stays an empty Size (0 by 0) unless the source supported free fonts or the
            // current type has outline fonts. It also stays empty when the font is DBCTrueType.
            Size txtMaxSize = new Size();
            // When neither side supports scalable fonts, no box is measured and the fitting step
            // receives the empty size.
            if (isOldSupportFreeFont || MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                if (fontType != (byte)eFontType.DBCTrueType)
                {
                    //依原始比例取得轉換前部件尺寸
                    txtMaxSize = this.GetDBCTextSize(fontType, 
                        oldWidth, oldHeight, fontSize, oldOutlineSize, isOldSupportFreeFont);

                    // Without zooming, the source box is returned unscaled, which keeps text the
                    // same size on a screen of equal dimensions.
                    if (isZoomingConversion)
                    {
                        //依轉換比例轉換部件尺寸
                        txtMaxSize.Width = (int)Math.Floor(wConvertRatio * txtMaxSize.Width);
                        // Both dimensions are floored after scaling, so the box never grows past
                        // the ratio. For example, a width of 100 at ratio 0.75 gives 75, and a
                        // height of 33 at ratio 0.5 gives 16.
                        txtMaxSize.Height = (int)Math.Floor(hConvertRatio * txtMaxSize.Height);  
                    }     
                }
            }

            return txtMaxSize;
        }

        private byte ConvertFontType(byte fontType, bool isOldSupportFreeFont, bool hasStandard = false)
        {
            // The input is returned unchanged unless exactly one direction applies and the font is
            // not DBCTrueType.
            var newFontType = fontType;
            // At most one of these two flags can be true: oldTo2Edge means the source lacked free
            // fonts and the target has outline fonts, and oldToStandard is the reverse. When
            // support is the same on both sides, both are false.
            var oldTo2Edge = (!isOldSupportFreeFont && MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled());
            var oldToStandard = (isOldSupportFreeFont && !MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled());

            if ((oldTo2Edge || oldToStandard) && fontType != (byte)eFontType.DBCTrueType)
            {
                // Only with hasStandard do Standard and OutlineTypef50 map straight to each other.
                // Without it, even these two go through the helper.
                if (hasStandard && oldToStandard && fontType == (byte)eFontType.OutlineTypef50)
                {
                    newFontType = (byte)eFontType.Standard;
                }
                else if (hasStandard && oldTo2Edge && fontType == (byte)eFontType.Standard)
                {
                    newFontType = (byte)eFontType.OutlineTypef50;
                }
                else
                {
                    // The second argument tells the helper the direction: true converts toward
                    // outline fonts, false toward standard fonts.
                    newFontType = Helper.GetFontTypeBetweenOIType(fontType, oldTo2Edge);
                }
            }

            return newFontType;
        }

        private byte ConvertFontIndexOfChart(byte oldFontIndex, bool isOldSupportFreeFont)
        {
            // Any index not listed in a case maps to 0. The only caller in this class invokes the
            // method only when support differs, so exactly one branch below applies.
            byte value = 0;

            if (isOldSupportFreeFont && !MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // Toward standard fonts, index 0 stays 0 and index 1 becomes 2.
                switch (oldFontIndex)
                {
                    case 0:
                        value = 0;
                        break;
                    case 1:
                        value = 2;
                        break;
                }
            }
            else if (!isOldSupportFreeFont && MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // Toward outline fonts, indexes 0 and 1 both become 0 and index 2 becomes 1, so
                // converting 1 toward standard and back gives 2 and then 1.
                switch (oldFontIndex)
                {
                    case 0:
                        value = 0;
                        break;
                    case 1:
                        value = 0;
                        break;
                    case 2:
                        value = 1;
                        break;
                    default:
                        break;
                }
            }

            return value;
        }

        /// <summary>
        /// 設定開始設置位元的設備範圍(Trend Sampling,List,Picture,Script)
        /// </summary>
        public string SetTopDeviceAddressRange(string topDeviceAddress, int maxAddressCount)
        {
            // Returns the range text "(top - end)", where the end comes from advancing the top
            // address by maxAddressCount. Overflow replaces the end with the localized
            // out-of-range text, and an address that fails validation returns the default range
            // string.
            string result;
            global::Data.Core.Document document = null;
            string deviceAddress = string.Empty;
            bool addressIsOutOfRange = false;

            // The address must validate as a readable and writable word device. Only then is an
            // end address computed.
            if (NV3HelperFunctions.ValidateDeviceAddress(topDeviceAddress, "WORD_RW", out document, true, true))
            {
                // IncrementDeviceAddress reports overflow through addressIsOutOfRange instead of
                // through its return value, so the flag must be checked before deviceAddress is
                // used.
                deviceAddress = TCE.TCEManager.Instance.IncrementDeviceAddress(topDeviceAddress, maxAddressCount, ref addressIsOutOfRange, 0, false);

                if (addressIsOutOfRange)// topdeviceaddress+bitcount overflow
                {
                    result = string.Format("({0} - {1})", topDeviceAddress, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COMMON_OUT_OF_RANGE_50"));
                }
                else
                {
                    result = string.Format("({0} - {1})", topDeviceAddress, deviceAddress);
                }
            }
            else
            {
                result = CommonSettings.DEFAULT_DEVICE_ADDRESS_RANGE;
            }

            return result;
        }

        #region InitialMonitorDelegate

        /// <summary>
        /// Each assignment replaces any callback stored before, so calling this again rebinds all
        /// of them. The monitor code reaches the ribbon, object list, project settings and main
        /// form only through these callbacks.
        /// </summary>
        public void InitialMonitorDelegate()
        {
            // The button is found by reflection: btnName must be the exact name of a public
            // property of NvMonitorsRibbon whose value is a ButtonItem. Any other name fails when
            // the callback runs.
            MonitorDelegate.Instance.ToSetNVMonitorRibbonButtonItem =
                    new MonitorDelegate.SetNVMonitorRibbonButtonItem((isChecked, btnName) =>
                    {
                        ((ButtonItem)typeof(NvMonitorsRibbon).GetProperty(btnName).GetValue(NvMonitorsRibbon.Default, null)).Checked = isChecked;
                    });

            MonitorDelegate.Instance.ToChangeTextBoxScreenNo =
                    new MonitorDelegate.ChangeTextBoxScreenNo((screenNo) =>
                    {
                        MonitorControlHandler.Instance.ChangeTextBoxScreenNo(screenNo);
                    });

            MonitorDelegate.Instance.ToTerminateMonitorMode =
                    new MonitorDelegate.TerminateMonitorMode(() =>
                    {
                        NvMonitorsRibbon.Default.TerminateMonitorMode();
                    });

            MonitorDelegate.Instance.ToChangeButtonStateForSimulation =
                    new MonitorDelegate.ChangeButtonStateForSimulation((isSimulation) =>
                    {
                        NvMonitorsRibbon.Default.ChangeBtnStartSimulationNameAndModeInfo(isSimulation);
                    });

            MonitorDelegate.Instance.ToRestartMonitor =
                    new MonitorDelegate.RestartMonitor(() =>
                    {
                        NvMonitorsRibbon.Default.RestartMonitor();
                    });

            MonitorDelegate.Instance.ToRefreshDeviceListForMonitor =
                    new MonitorDelegate.RefreshDeviceListForMonitor((refreshDeviceList) =>
                    {
                        ObjectListManager.Default.RefreshDeviceListForMonitor(refreshDeviceList);
                    });

            MonitorDelegate.Instance.ToRefreshObjectListForMonitor =
                     new MonitorDelegate.RefreshObjectListForMonitor(() =>
                     {
                         ObjectListManager.Default.RefreshObjectListForMonitor();
                     });

            MonitorDelegate.Instance.ToGetIsUsingScroll =
                    new MonitorDelegate.GetIsUsingScroll(() =>
                    {
                        return ObjectListManager.Default.IsUsingScroll;
                    });

            MonitorDelegate.Instance.ToSetIsUsingScroll =
                    new MonitorDelegate.SetIsUsingScroll((value) =>
                    {
                        ObjectListManager.Default.IsUsingScroll = value;
                    });

            MonitorDelegate.Instance.ToGetStartWithIni =
                    new MonitorDelegate.GetStartWithIni(() =>
                    {
                        return ObjectListManager.Default.StartWithIni;
                    });

            MonitorDelegate.Instance.ToSetStartWithIni =
                    new MonitorDelegate.SetStartWithIni((value) =>
                    {
                        ObjectListManager.Default.StartWithIni = value;
                    });

            MonitorDelegate.Instance.ToInitializeObjectListManager =
                    new MonitorDelegate.InitializeObjectListManager(() =>
                    {
                        ObjectListManager.Default.Initialize(true);
                    });

            // One flag turns all ten memory-card, target-information and target buttons on or off
            // together across the projects, transfer and touch-screen ribbons.
            MonitorDelegate.Instance.ToEnableRibbonControls =
                    new MonitorDelegate.EnableRibbonControls((isEnable) =>
                    {
                        Default.MainForm.nvProjects.ButtonDownloadMemoryCard.Enabled = isEnable;
                        Default.MainForm.nvTransfer.ButtonOnlineDownloadMemoryCard.Enabled = isEnable;
                        Default.MainForm.nvProjects.ButtonDownloadMemoryCardRunning.Enabled = isEnable;
                        Default.MainForm.nvTransfer.ButtonOnlineDownloadMemoryCardRunning.Enabled = isEnable;
                        Default.MainForm.nvProjects.ButtonTargetInformation.Enabled = isEnable;
                        Default.MainForm.nvTouchScreen.ButtonOnlineTarget.Enabled = isEnable;
                        Default.MainForm.nvProjects.ButtonWNV3UploadMemoryCard.Enabled = isEnable;
                        Default.MainForm.nvTransfer.ButtonWNV3OnlineUploadMemoryCard.Enabled = isEnable;
                        Default.MainForm.nvTouchScreen.ButtonClearMemoryCardData.Enabled = isEnable;
                        Default.MainForm.nvTouchScreen.ButtonFormatMemoryCard.Enabled = isEnable;
                    });

            MonitorDelegate.Instance.ToGetDrawScreen =
                    new MonitorDelegate.GetDrawScreen((screenNo, screenType) =>
                    {
                        return Default.GetScreen(screenNo, screenType);
                    });

            MonitorDelegate.Instance.ToGetMainForm =
                    new MonitorDelegate.GetMainForm(() =>
                    {
                        return WINDLDR.MainForm.Instance;
                    });

            MonitorDelegate.Instance.ToGetNetworkSettingList =
                    new MonitorDelegate.GetNetworkSettingList(() =>
                    {
                        return WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC.NetworkList;
                    });

            MonitorDelegate.Instance.ToGetCommunicationCDC =
                    new MonitorDelegate.GetCommunicationCDC(() =>
                    {
                        return WNVManager.Default.CommunicationCDC;
                    });

            MonitorDelegate.Instance.ToGetProjectName =
                    new MonitorDelegate.GetProjectName(() =>
                    {
                        return WNVManager.Default.ProjectName;
                    });

            MonitorDelegate.Instance.ToGetModifiedStamp =
                    new MonitorDelegate.GetModifiedStamp(() =>
                    {
                        // The stamp is handed over as the string form of
                        // projectSettingCDC.Modified, not as the value itself.
                        return WNVManager.Default.projectSettingCDC.Modified.ToString();
                    });

            MonitorDelegate.Instance.ToCheckAndAddNewSymbolForCDCDevice =
                    new MonitorDelegate.CheckAndAddNewSymbolForCDCDevice((device) =>
                    {
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(device);
                    });

            MonitorDelegate.Instance.ToGetStorageMethodOfNumericData =
                new MonitorDelegate.GetStorageMethodOfNumericData((deviceName) =>
                {
                    return NV3HelperFunctions.GetStorageMethodOfNumericData(WNVManager.Default.projectSettingCDC, deviceName);
                });

            MonitorDelegate.Instance.ToGetStorageMethodOfStringData =
                new MonitorDelegate.GetStorageMethodOfStringData(() =>
                {
                    return WNVManager.Default.projectSettingCDC.StorageMethodOfStringData;
                });

            MonitorDelegate.Instance.ToGetManufacturer =
                new MonitorDelegate.GetManufacturer((externalDeviceId) =>
                {
                    List<NetworkSettingForDeviceCDC> NetworkList = WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC.NetworkList;
                    // externalDeviceId indexes NetworkList directly, while
                    // ExternalDeviceCommunication is one-based and is reduced by 1 to index
                    // LstCommunicationDriver. A value of 1 selects driver 0.
                    return NV3HelperFunctions.GetManufacturerFromProtocol(WNVManager.Default.projectSettingCDC.LstCommunicationDriver[(int)(NetworkList[externalDeviceId].ExternalDeviceCommunication - 1)].Protocol);
                });

            MonitorDelegate.Instance.ToGetMultipleProjectScriptCDC =
                    new MonitorDelegate.GetMultipleProjectScriptCDC(() =>
                    {
                        return WNVManager.Default.MultipleProjectScriptCDC;
                    });

            MonitorDelegate.Instance.ToSetProjectModified =
                    new MonitorDelegate.SetProjectModified((value) =>
                    {
                        WNVManager.Default.ProjectModified = value;
                    });

            MonitorDelegate.Instance.ToShowScriptManagerDialogForMonitor =
                    new MonitorDelegate.ShowScriptManagerDialogForMonitor((selectedIndex, customMonitorDialog, isSelectButtonEnable) =>
                    {
                        return WNVManager.Default.ProjectWindowTreeManager.ShowScriptManagerDialogForMonitor(selectedIndex, customMonitorDialog, isSelectButtonEnable);
                    });

            MonitorDelegate.Instance.ToGetScriptListWNV =
                    new MonitorDelegate.GetScriptListWNV(() =>
                    {
                        return WNVManager.Default.ScriptListWNV;
                    });

            MonitorDelegate.Instance.ToReportProgress =
                    new MonitorDelegate.ReportProgress(() =>
                    {
                    });

            MonitorDelegate.Instance.ToSetSimulatorButtonItem =
                    new MonitorDelegate.SetSimulatorButtonItem((isChecked, btnName) =>
                    {
                    });

            MonitorDelegate.Instance.ToDisableMonitorFunctionForSimulator =
                    new MonitorDelegate.DisableMonitorFunctionForSimulator(() =>
                    {
                    });
        }
        #endregion InitialMonitorDelegate

        #region EmailInformation

        public string GetEmailAddressString(List<EMailAddressCDC> emailAddressList)
        {
            // Entries are matched by number against the project address book. Numbers with no
            // match are skipped, and an empty list yields an empty string.
            string result = string.Empty;

            foreach (EMailAddressCDC addressCDC in emailAddressList)
            {
                List<EMailAddressCDC> matchingAddresses = WNVManager.Default.projectCDC.EmailAddressBookCDC.EmailAddressList
                    .Where(emailAddress => emailAddress.EmailAddressNo == addressCDC.EmailAddressNo).ToList();
                if (matchingAddresses.Count > 0)
                {
                    // Only the first match is used. Device entries show the formatted device
                    // address, and all other types show the stored email text.
                    if (matchingAddresses[0].EmailType == EmailType.Device)
                    {
                        result += NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(matchingAddresses[0].TopDeviceAddress, true) + "; ";
                    }
                    else
                    {
                        result += matchingAddresses[0].EmailAddress + "; ";
                    }
                }
            }

            if (result.Length > 0)
            {
                // Cutting at the last ";" drops the trailing separator, for example "a@x; D100; "
                // becomes "a@x; D100".
                result = result.Remove(result.LastIndexOf(";"));
            }

            return result;
        }

        #endregion EmailInformation

        /// <summary>
        /// Update screen components.
        /// 取得最新的 Screen Components的值並更新畫面顯示
        /// Copy from DrawObjects.Class ScreenDataManager.cs
        /// </summary>
        public void UpdateScreenComponents(DrawScreen screen)
        {
            // The drawing is rebuilt only when its component count differs from the screen
            // property's list. Equal counts leave it untouched even if the entries themselves
            // differ, and a screen without a ScreenPropertyComponent is skipped.
            ScreenPropertyComponent screenComponent = screen.GetComponent() as ScreenPropertyComponent;

            if (screenComponent != null)
            {
                if (screen.Components.Count != screenComponent.ComponentList.Count)
                {
                    screen.Update(screenComponent.ComponentList);
                }
            }
        }

        /// <summary>
        /// Set or Restore up ON or OFF button's state. 
        /// Copy from DrawScreen.PreviewONOFFState
        /// </summary>
        public void SetONOFFStateForComponent(IDrawComponent component, eImage onOffButtonImage, bool isNeededToApplyStateOfLamp, bool isPreview, ref Stack<eImage> onOFFStack)
        {
            // Groups are walked depth-first in list order, and nested groups recurse. Only
            // DrawPartObject leaves change, and any other component type is ignored.
            if (component is DrawGroupComponent)
            {
                //組件為群組
                foreach (IDrawComponent iDrawComponent in (component as DrawGroupComponent).DrawComponentList)
                {
                    this.SetONOFFStateForComponent(iDrawComponent, onOffButtonImage, isNeededToApplyStateOfLamp, isPreview, ref onOFFStack);
                }
            }
            else if (component is DrawPartObject)
            {
                //組件為群組以外之一般組件
                (component as DrawPartObject).PreviewMode = isPreview;

                PartObjectComponent partComponent = component.GetComponent() as PartObjectComponent;

                // Each qualifying part pushes its current image before the forced image replaces
                // it. The restore call must use the same lamp flag so that pushes and pops pair
                // up.
                if (Default.IsSupportedForONOFFState(partComponent) && !isNeededToApplyStateOfLamp)
                {
                    //保存目前螢幕狀態
                    onOFFStack.Push((partComponent.partDataCDC as ScreenEntityCDC).Image);
                    //強制設定為ON/OFF狀態
                    (partComponent.partDataCDC as ScreenEntityCDC).Image = onOffButtonImage;
                }
            }
        }

        /// <summary>
        /// Pops from the stack that SetONOFFStateForComponent filled, walking a group's parts
        /// last to first. A stack returns the last pushed image first, so each part gets back the
        /// image it saved. An empty stack leaves the image unchanged.
        /// </summary>
        public void RestoreONOFFStateForComponent(IDrawComponent component, bool isNeededToApplyStateOfLamp, ref Stack<eImage> onOFFStack)
        {
            // Walking the group in reverse mirrors the forward walk of SetONOFFStateForComponent,
            // so the last part saved is the first one restored.
            if (component is DrawGroupComponent)
            {
                //組件為群組
                foreach (IDrawComponent iDrawComponent in Enumerable.Reverse((component as DrawGroupComponent).DrawComponentList))
                {
                    this.RestoreONOFFStateForComponent(iDrawComponent, isNeededToApplyStateOfLamp, ref onOFFStack);
                }
            }
            else if (component is DrawPartObject)
            {
                //組件為群組以外之一般組件
                (component as DrawPartObject).PreviewMode = false;

                PartObjectComponent partComponent = component.GetComponent() as PartObjectComponent;

                // This must be the same test used when saving, or a pop would hand one part
                // another part's image.
                if (Default.IsSupportedForONOFFState(partComponent) && !isNeededToApplyStateOfLamp)
                {
                    //還原螢幕狀態
                    if (onOFFStack.Count > 0)
                    {
                        (partComponent.partDataCDC as ScreenEntityCDC).Image = onOFFStack.Pop();
                    }
                }
            }
        }

        //Moniter Screen Copy from ScreenRender.cs
        /// <summary>
        /// Trigger Type
        /// </summary>
        public void GetTriggerValueForComponents(IComponent comp, PartLabelCDC cdc, ref string triggerType, ref string triggerCondition, ref string triggerTypeVisible, ref string triggerConditionVisible)
        {
            // Each pair of ref strings is written only when its check passes. Otherwise the
            // caller's values stay as they were.
            if (Helper.CheckTriggerType(comp))
            {
                triggerType = Helper.GetTriggerTypeName(cdc.TriggerConditionCDC.InputSelectedTriggerType);

                // A device trigger shows the InputCondition of its trigger condition setting, and
                // every other trigger type shows its script text.
                if (cdc.TriggerConditionCDC.InputSelectedTriggerType == eTriggerType.Device)
                {
                    triggerCondition = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(cdc.TriggerConditionCDC.DeviceORTriggerCondtnID).InputCondition;
                }
                else
                {
                    triggerCondition = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(cdc.TriggerConditionCDC.DeviceORTriggerCondtnID, true);
                }
            }

            if (Helper.CheckVisibleTriggerType(comp))
            {
                triggerTypeVisible = Helper.GetTriggerTypeName(cdc.TriggerConditionCDC.VisibleSelectedTriggerType);
                // The visibility condition is looked up with the same DeviceORTriggerCondtnID as
                // the input condition, using the visible-script lookup.
                triggerConditionVisible = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerVisibleConditionScript(cdc.TriggerConditionCDC.DeviceORTriggerCondtnID, true);
            }
        }
    }
}
