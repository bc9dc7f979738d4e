/*
 * Brings the project's data in line with a newly selected OI type and, when isZoomingConversion is
 * set, rescales fonts and shapes for the new screen. ChangeL2FForOITypeChange reads the
 * storage-area values for the selected type, then caps the memory allocations, log thresholds, the
 * alarm log position and the log setting names held in WNVManager.Default.projectCDC. Font
 * rescaling starts from a size given by CalaculateMinLength. ConvertWindowsFontSize then measures
 * the rendered text before and after the change, and AccurateFontSize steps the size one point at
 * a time, recursing through FontSizeIncrement or FontSizeDecrement until the new image fits the
 * zoomed target. The remaining helpers rescale shape components, bitmap magnifications, stroke and
 * 7-segment sizes, and list line heights. They share the instance fields isZoomingConversion,
 * isOldLinuxOIType and isOldSupportFreeFont.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ConfigurationManager;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization.Shapes;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ChangeProcessDlgHandler
    {
        #region private method

        /// <summary>
        /// Change the l2f value in the memory when the oi type change
        /// <param name="projectSettingCDC">Project Setting CDC</param>
        /// </summary>
        private void ChangeL2FForOITypeChange(ref ProjectSettingCDC projectSettingCDC)
        {
            //Set the oFormDataStorageAreaManagementValues
            WNVConfigurationDataReader.Instance.ReadDataStorageAreaManagementValues(this.oiHostType.SelectedOIType);

            //Maximum memory usage
            long wMaxUseData = ((Helper.ComputeAlarmLogBytes(
                                WNVManager.Default.projectCDC.AlarmLogSettingsCDC.StoredLogDataCapacity)) +
                                (Helper.ComputeDataLogBytes(
                                projectSettingCDC.LoggingSettingPerDevice,
                                WNVManager.Default.projectCDC.ChannelDataSettingCDC)) +
                                (Helper.ComputeOperationLogBytes(projectSettingCDC.OperationLog)) +
                                (Helper.ComputeLKRBytes(projectSettingCDC.MaxLKRAddress)) +
                                Helper.ComputeLKBytes(projectSettingCDC.MaxLKAddress));

            // The memory needed by all five areas is summed first. If that total exceeds the
            // type's total memory, all five are reset to their defaults, even ones that are within
            // their own limits. Otherwise each area is checked only against its own maximum in the
            // else branch.
            if (wMaxUseData > DataStorageAreaManagementValues.Instance.TotalMemorySize)
            {
                // Each default is cast to short before it is stored, so the target properties hold
                // 16-bit values.
                projectSettingCDC.MaxLKAddress
                    = (short)DataStorageAreaManagementValues.Instance.DefaultValueLK;

                projectSettingCDC.MaxLKRAddress
                    = (short)DataStorageAreaManagementValues.Instance.DefaultValueLKR;

                WNVManager.Default.projectCDC.AlarmLogSettingsCDC.StoredLogDataCapacity
                    = (short)DataStorageAreaManagementValues.Instance.DefaultValueAlarmLog;

                projectSettingCDC.LoggingSettingPerDevice
                    = (short)DataStorageAreaManagementValues.Instance.DefaultValueDataLog;

                // The operation log is the last of the five areas reset together. The else branch
                // below covers the same five areas one by one.
                projectSettingCDC.OperationLog
                    = (short)DataStorageAreaManagementValues.Instance.DefaultValueOperationLog;
            }
            else
            {
                // check lk,lkr,alarmlog,datalog,operationlog and change to default size if it is over the limit.
                if (projectSettingCDC.MaxLKAddress
                        > DataStorageAreaManagementValues.Instance.MaxLimitLK)
                {
                    projectSettingCDC.MaxLKAddress
                        = (short)DataStorageAreaManagementValues.Instance.DefaultValueLK;
                }

                if (projectSettingCDC.MaxLKRAddress
                        > DataStorageAreaManagementValues.Instance.MaxLimitLKR)
                {
                    projectSettingCDC.MaxLKRAddress
                        = (short)DataStorageAreaManagementValues.Instance.DefaultValueLKR;
                }

                if (WNVManager.Default.projectCDC.AlarmLogSettingsCDC.StoredLogDataCapacity
                        > DataStorageAreaManagementValues.Instance.MaxLimitAlarmLog)
                {
                    WNVManager.Default.projectCDC.AlarmLogSettingsCDC.StoredLogDataCapacity
                        = (short)DataStorageAreaManagementValues.Instance.DefaultValueAlarmLog;
                }

                if (projectSettingCDC.LoggingSettingPerDevice
                        > DataStorageAreaManagementValues.Instance.MaxLimitDataLog)
                {
                    projectSettingCDC.LoggingSettingPerDevice
                        = (short)DataStorageAreaManagementValues.Instance.DefaultValueDataLog;
                }

                if (projectSettingCDC.OperationLog
                        > DataStorageAreaManagementValues.Instance.MaxLimitOperationLog)
                {
                    projectSettingCDC.OperationLog
                        = (short)DataStorageAreaManagementValues.Instance.DefaultValueOperationLog;
                }
            }

            // convert the log setting name.
            for (int channelDataSettingIndex = 0;
                channelDataSettingIndex < WNVManager.Default.projectCDC.ChannelDataSettingCDC.ChannelDataArray.Count;
                channelDataSettingIndex++)
            {
                // The whole channel array is walked whatever the memory outcome, because the
                // threshold cap and name conversion are independent of it.
                ChannelDataCDC channelDataCDC
                    = WNVManager.Default.projectCDC.ChannelDataSettingCDC.ChannelDataArray[channelDataSettingIndex];
                // The report threshold is capped at 65535, the largest unsigned 16-bit value;
                // lower values are left unchanged.
                if (channelDataCDC.ReportWhenNoOfStoredDataThreshold > 65535)
                {
                    channelDataCDC.ReportWhenNoOfStoredDataThreshold = 65535;
                }

                // Names are converted only when moving from a type that was not old-Linux to a
                // Linux-series type, and only for channels whose log function is on.
                if (!this.isOldLinuxOIType && 
                    CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() && 
                    channelDataCDC.LogFunction == eEnableStatus.ENABLE_FUNCTION_ON)
                {
                    // The log number passed is one-based: the channel at array index 0 is passed
                    // as 1.
                    this.ConvertLogSettingInvalidName(channelDataCDC, ProjectDialog.DATA_LOG_SETTINGS, channelDataSettingIndex + 1);
                }
            }

            // The operation log's specified value number gets the same 65535 cap as the channel
            // thresholds.
            if (WNVManager.Default.projectCDC.OperationLogDataCDC.SpecifiedValueNo > 65535)
            {
                WNVManager.Default.projectCDC.OperationLogDataCDC.SpecifiedValueNo = 65535;
            }

            // convert alarm log background coordinate.
            Point convertCoordinate =
                this.ConvertCoordinate(
                    Convert.ToInt32(WNVManager.Default.projectCDC.AlarmLogSettingsCDC.CoordinateX),
                    Convert.ToInt32(WNVManager.Default.projectCDC.AlarmLogSettingsCDC.CoordinateY),
                    this.isZoomingConversion);
            // The converted coordinates are cast back to short. ConvertCoordinate receives
            // isZoomingConversion, so the position depends on whether this change includes
            // zooming.
            WNVManager.Default.projectCDC.AlarmLogSettingsCDC.CoordinateX = (short)convertCoordinate.X;
            WNVManager.Default.projectCDC.AlarmLogSettingsCDC.CoordinateY = (short)convertCoordinate.Y;

            // For OIs without print function, Set the default printer settings.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsPrintEnable())
            {
                // This runs only when the new type reports no print support, so a printing-capable
                // type keeps its current alarm log print settings.
                this.SetDefaultPrinterForAlarmLogSettingsCDC();
            }

            // convert the operation log setting name.
            var operationLogDataCDC = WNVManager.Default.projectCDC.OperationLogDataCDC;
            // Unlike the alarm log below, the operation log name is converted only when operation
            // log settings are checked as enabled.
            if (!this.isOldLinuxOIType
                && CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries()
                && operationLogDataCDC.EnableOperationLogSettings == eCheckState.E_CHECKED)
            {
                // No operation log number is only on 'Oplog' operation log settings.
                this.ConvertLogSettingInvalidName(operationLogDataCDC, ProjectDialog.OPERATION_LOG_SETTINGS, 0);
            }

            // convert the alarm log setting name.
            var alarmLogSettings = WNVManager.Default.projectCDC.AlarmLogSettingsCDC;
            // The alarm log name is converted whenever the Linux-series condition holds, with no
            // enable check. Log number 0 marks a setting without a numbered entry.
            if (!this.isOldLinuxOIType && CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                // No alarm log number is only on 'alarm log' setting.
                this.ConvertLogSettingInvalidName(alarmLogSettings, ProjectDialog.ALARM_LOG_SETTINGS, 0);
            }
        }

        /// <summary>
        /// Set the default setting for the alarm log of linux type OIs.
        /// </summary>
        private void SetDefaultPrinterForAlarmLogSettingsCDC()
        {
            // Unchecks both print options, sets the paper direction and clears the batch device
            // name on the shared alarm log settings; nothing else is changed.
            WNVManager.Default.projectCDC.AlarmLogSettingsCDC.PrintCheckBatch = eCheckState.E_UNCHECKED;
            WNVManager.Default.projectCDC.AlarmLogSettingsCDC.PrintSecond = eCheckState.E_UNCHECKED;
            WNVManager.Default.projectCDC.AlarmLogSettingsCDC.PaperDirection = ePaperDirection.VERTICALWRITING_LEFT;
            WNVManager.Default.projectCDC.AlarmLogSettingsCDC.PrintBatchDeviceName = string.Empty;
        }

        ///<summary>
        ///change windows font type depend on by page unit or dot unit
        ///</sumamry>
        private void ConvertWindowsFont(WindowsFontCDC cdc, string text, bool isUseTextManager,
            eCheckState verticalWriting = eCheckState.E_UNCHECKED)
        {

            // Only E_CHECKED counts as vertical writing; any other state measures the text
            // horizontally.
            bool isVerticalWriting = verticalWriting == eCheckState.E_CHECKED;
            // cdc.Size is held as a string and converted to int first; a non-numeric size makes
            // Convert.ToInt32 throw before anything is changed.
            int minSize = this.CalaculateMinLength(Convert.ToInt32(cdc.Size));

            // The original spacing and pitch are saved before ConvertWindowsFontSize runs. That
            // method converts them on cdc too, and lines below overwrite its result, so the stored
            // values are the originals converted once.
            uint spaceBetweenLines = cdc.SpaceBetweenLines;
            uint characterPitch = cdc.CharacterPitch;


            // This sets cdc.Size and the log font height to the measured, clamped size, using
            // minSize as the first candidate.
            this.ConvertWindowsFontSize(cdc, minSize, text, isVerticalWriting, isUseTextManager);

            // Overwrites the spacing and pitch set inside ConvertWindowsFontSize with the
            // conversion of the saved values.
            cdc.SpaceBetweenLines = ConvertSpaceBetweenLines(spaceBetweenLines);
            cdc.CharacterPitch = ConvertCharacterPitch(characterPitch);
        }

        ///<summary>
        /// character pitch convert
        /// min 0, max 100
        ///</sumamry>
        private uint ConvertCharacterPitch(uint characterPitch)
        {
            // Pitch is converted with true and spacing with false. The 0 lower bound comes from
            // the uint type, so only the upper cap of 100 is applied.
            characterPitch = ConvertCoordinateForUnit(characterPitch, true);
            // For example, a converted pitch of 130 is stored as 100, and 40 stays 40.
            characterPitch = (characterPitch > 100) ? 100 : characterPitch;
            return characterPitch;
        }

        ///<summary>
        /// space between lines convert
        /// min 0, max 100
        ///</sumamry>
        private uint ConvertSpaceBetweenLines(uint spaceBetweenLines)
        {
            // The same unit conversion as for pitch, called with false; any result above 100 is
            // stored as 100.
            spaceBetweenLines = ConvertCoordinateForUnit(spaceBetweenLines, false);
            spaceBetweenLines = (spaceBetweenLines > 100) ? 100 : spaceBetweenLines;
            return spaceBetweenLines;
        }

        ///<summary>
        ///change windows font size with zooming
        ///</sumamry>
        private void ConvertWindowsFontSize(WindowsFontCDC cdc, int zoomingSize,
            string text, bool isVerticalWriting, bool isUseTextManager)
        {
            // zoomingSize is only the first candidate; the final size comes from measuring the
            // rendered text.
            int newSize = zoomingSize;

            //Size of zooming
            System.Drawing.Graphics convertingGraphics = WNVManager.Default.mainForm.GetGraphics();

            #region Recalculate font size for specified windows font.
            // This first measurement uses cdc as it arrived, so it gives the text's image size at
            // the old font size.
            Size oldWinFontSize = WNVScreenEntityManager.Default.GetWinFontImageSize(
                    text, cdc, isVerticalWriting, isUseTextManager, convertingGraphics, false);

            // Decrement the width and height that were added to the image size.
            oldWinFontSize.Width = oldWinFontSize.Width - 1;
            // The width and height are reduced by one before scaling and increased by one
            // afterwards, so only the text area is scaled. For example, a 51x21 image scales from
            // 50x20, and if the zoom maps 50 to 100 the ideal width is 101.
            oldWinFontSize.Height = oldWinFontSize.Height - 1;

            // The size that the zoomed text should have.
            int idealWidth = this.CalculateZoomingWidth(oldWinFontSize.Width) + 1;
            // idealWidth and idealHeight are the targets that every later measurement is compared
            // against.
            int idealHeight = this.CalculateZoomingHeight(oldWinFontSize.Height) + 1;

            // Spacing, pitch and the new log font height must be set before the second
            // measurement, or it would repeat the old size.
            cdc.SpaceBetweenLines = ConvertSpaceBetweenLines(cdc.SpaceBetweenLines);
            cdc.CharacterPitch = ConvertCharacterPitch(cdc.CharacterPitch);
            cdc.WinLogFont.lfHeight = WNVHelperFunction.GetWindowsLogFontHeightBySize(newSize);

            // This second measurement is taken at the candidate size and gives AccurateFontSize
            // its starting point.
            Size newWinFontSize = WNVScreenEntityManager.Default.GetWinFontImageSize(
                    text, cdc, isVerticalWriting, isUseTextManager, convertingGraphics, false);

            // AccurateFontSize may leave cdc.WinLogFont.lfHeight at the last size it tried; the
            // assignment below resets it to the chosen size.
            newSize = this.AccurateFontSize(newWinFontSize.Width, newWinFontSize.Height, idealWidth, idealHeight,
                newSize, text, cdc, isVerticalWriting, isUseTextManager);

            // The result is clamped to the range 1 to 2000, the same range that AccurateFontSize
            // and FontSizeIncrement enforce.
            newSize = newSize > 2000 ? 2000 : newSize;
            newSize = newSize < 1 ? 1 : newSize;
            // This graphics object is disposed only after both measurements here are done. The
            // recursive helpers create and dispose their own.
            convertingGraphics.Dispose();

            // The size is stored back as a string, the form that ConvertWindowsFont reads with
            // Convert.ToInt32.
            cdc.Size = newSize.ToString();
            cdc.WinLogFont.lfHeight = WNVHelperFunction.GetWindowsLogFontHeightBySize(newSize);
            // The updated log font is passed through Helper.GetCurrentSelectedFontSettings, and
            // the returned value replaces it on cdc.
            cdc.WinLogFont = Helper.GetCurrentSelectedFontSettings(cdc.WinLogFont);
            #endregion
        }

        /// <summary>
        /// List of Function that accurate font size
        /// <param name = "fontWidth">width of zooming</param>
        /// <param name = "fontHeigt">height of zooming</param>
        /// <param name = "nowfontsize">size of font recalculated</param>
        /// <param name = "text">text of TextGroupControl</param>
        /// <param name = "textfont">font of specified font</param>
        /// <returns>nowfontsize : accurated font size</returns>
        /// </summary>
        private int AccurateFontSize(int fontWidth, int fontHeight, int idealWidth, int idealHeight,
            int nowfontsize, string text, WindowsFontCDC winfontcdc, bool isVerticalWriting, bool isUseTextManager)
        {
            // text must not be null, because TrimEnd is called on it before the empty check. Text
            // made only of trailing newline characters counts as empty and keeps the current size.
            int accurateFontsize = nowfontsize;
            // Empty text or a size outside 1 to 2000 returns the size unchanged without measuring
            // again.
            if (string.IsNullOrEmpty(text.TrimEnd(Environment.NewLine.ToCharArray())) ||
                nowfontsize > 2000 || nowfontsize < 1)
            {
                accurateFontsize = nowfontsize;
            }
            else if ((idealWidth == fontWidth && idealHeight == fontHeight) ||
                (idealWidth > fontWidth && idealHeight == fontHeight) ||
                (idealWidth == fontWidth && idealHeight > fontHeight))
            {
                // The size is kept when both dimensions match exactly, or when one matches and the
                // other is still smaller than its target.
                accurateFontsize = nowfontsize;
            }
            else if (idealWidth < fontWidth || idealHeight < fontHeight)//decrement font size
            {
                // If either dimension is too large, the font shrinks. This branch is tested before
                // the increment branch, so overflowing one side always wins over room on the
                // other.
                accurateFontsize = FontSizeDecrement(
                    idealWidth, idealHeight, nowfontsize, text, winfontcdc, isVerticalWriting, isUseTextManager);
            }
            else if (idealWidth > fontWidth && idealHeight > fontHeight)//increment font size
            {
                // The only case left is room in both dimensions, so the font grows. Together the
                // four branches cover every width and height comparison.
                accurateFontsize = FontSizeIncrement(
                    idealWidth, idealHeight, nowfontsize, text, winfontcdc, isVerticalWriting, isUseTextManager);
            }
            return accurateFontsize;
        }

        ///<summary>
        ///change windows font decrement size with zooming
        ///</sumamry>
        private int FontSizeDecrement(int idealWidth, int idealHeight, int nowfontsize, string text,
            WindowsFontCDC winfontcdc, bool isVerticalWriting, bool isUseTextManager)
        {
            // Each call tries one point smaller than its caller and recurses until the text fits.
            // Deep recursion is possible when the start size is far too large.
            nowfontsize -= 1;
            System.Drawing.Graphics graphics = WNVManager.Default.mainForm.GetGraphics();

            // The shared font CDC is changed in place so that the measurement below renders the
            // trial size.
            winfontcdc.WinLogFont.lfHeight = WNVHelperFunction.GetWindowsLogFontHeightBySize(nowfontsize);

            // This call passes five arguments, while ConvertWindowsFontSize passes an extra false
            // to the same method.
            Size newWinFontSize = WNVScreenEntityManager.Default.GetWinFontImageSize(text, winfontcdc,
                isVerticalWriting, isUseTextManager, graphics);

            int accurateFontSize = nowfontsize;
            // A trial size below 1 stops the recursion and returns 1, even if the text still does
            // not fit.
            if (accurateFontSize < 1)
            {
                accurateFontSize = 1;
            }
            else if (idealWidth >= newWinFontSize.Width && idealHeight >= newWinFontSize.Height)
            {
                // A fit needs both dimensions within the target. For example, with a 30x30 target,
                // size 19 measuring 32x28 recurses, and size 18 measuring 30x27 returns 18.
                accurateFontSize = nowfontsize;
            }
            else if (idealWidth < newWinFontSize.Width || idealHeight < newWinFontSize.Height)
            {
                // Recursion happens before this level's graphics is disposed, so every level's
                // graphics stays open until the deepest call returns.
                accurateFontSize = FontSizeDecrement(idealWidth, idealHeight, nowfontsize, text, winfontcdc,
                    isVerticalWriting, isUseTextManager);
            }
            // Disposed after the recursive call returns, which frees the graphics objects in
            // reverse order of creation.
            graphics.Dispose();
            return accurateFontSize;
        }

        ///<summary>
        ///change windows font increment size with zooming
        ///</sumamry>
        private int FontSizeIncrement(int idealWidth, int idealHeight, int nowfontsize, string text,
            WindowsFontCDC winfontcdc, bool isVerticalWriting, bool isUseTextManager)
        {
            // Each call tries one point larger, stopping at a fit, an overflow or the 2000 cap.
            nowfontsize += 1;
            System.Drawing.Graphics graphics = WNVManager.Default.mainForm.GetGraphics();

            winfontcdc.WinLogFont.lfHeight = WNVHelperFunction.GetWindowsLogFontHeightBySize(nowfontsize);

            Size newWinFontSize = WNVScreenEntityManager.Default.GetWinFontImageSize(text, winfontcdc,
                isVerticalWriting, isUseTextManager, graphics);
            int accurateFontSize = nowfontsize;
            // A trial size above 2000 returns 2000 without using the measurement.
            if (nowfontsize > 2000)
            {
                accurateFontSize = 2000;
            }
            else if ((idealWidth == newWinFontSize.Width && idealHeight == newWinFontSize.Height) ||
                (idealWidth > newWinFontSize.Width && idealHeight == newWinFontSize.Height) ||
                (idealWidth == newWinFontSize.Width && idealHeight > newWinFontSize.Height))
            {
                // The same fit rule as AccurateFontSize: an exact match, or one matching dimension
                // with the other smaller, keeps this trial size.
                accurateFontSize = nowfontsize;
            }
            else if (idealWidth < newWinFontSize.Width || idealHeight < newWinFontSize.Height)
            {
                // Once the trial size overflows, the previous size, the last one that did not
                // overflow, is returned. For example, from 10 with a 40-wide target, if 11 fits
                // with room and 12 measures 41 wide, the result is 11.
                accurateFontSize = nowfontsize - 1;
            }
            else if (idealWidth > newWinFontSize.Width && idealHeight > newWinFontSize.Height)
            {
                // Both dimensions still have room, so another point is tried; each level holds its
                // own graphics until the chain returns.
                accurateFontSize = FontSizeIncrement(idealWidth, idealHeight, nowfontsize, text,
                    winfontcdc, isVerticalWriting, isUseTextManager);
            }
            // Disposed after any recursive result is known, matching the pattern in
            // FontSizeDecrement.
            graphics.Dispose();
            return accurateFontSize;
        }

        ///<summary>
        ///change multi lamp stateData windows font and size with zooming
        ///</sumamry>
        private MultiStateLampCDC.STATEDATA_STRUCT ConvertWindowsFontSizeForMultiLamp(
            MultiStateLampCDC.STATEDATA_STRUCT stateDataStruct, bool isUseTextManager, eCheckState verticalWriting = eCheckState.E_UNCHECKED)
        {
            // The lamp state keeps its font as separate fields, so a temporary WindowsFontCDC is
            // built to reuse the same measure-and-adjust path as other fonts.
            int minSize = this.CalaculateMinLength(stateDataStruct.FontSize);
            // Every field that the image measurement may read is copied in, so the temporary CDC
            // renders like the lamp state's text.
            WindowsFontCDC cdc = new WindowsFontCDC();
            //  Set all font settings for font hidden input data setting.
            cdc.Size = stateDataStruct.FontSize.ToString();
            cdc.SpaceBetweenLines = stateDataStruct.SpaceBetweenLines;
            cdc.CharacterPitch = stateDataStruct.CharacterPitch;
            cdc.StyleName = stateDataStruct.FontStyle;
            cdc.CodePage = (int)stateDataStruct.CodePage;
            cdc.FaceName = stateDataStruct.FontName;
            cdc.WinLogFont.lfFaceName = stateDataStruct.FontName;
            cdc.WinLogFont.lfHeight = WNVHelperFunction.GetWindowsLogFontHeightBySize(stateDataStruct.FontSize);
            cdc.WinLogFont.lfCharSet = (byte)stateDataStruct.CodePage;

            // Weight and italic are not stored directly on the state; they are worked out from the
            // style name by Helper.GetFontWeightAndItalic.
            int lfWeight = 0;
            char lfItalic = '0';
            Helper.GetFontWeightAndItalic(stateDataStruct.FontStyle, ref lfWeight, ref lfItalic);

            cdc.WinLogFont.lfWeight = lfWeight;
            cdc.WinLogFont.lfItalic = (byte)lfItalic;

            bool isVerticalWriting = verticalWriting == eCheckState.E_CHECKED;
            // The measurement uses the state's own text string, so each lamp state is scaled
            // against its own text.
            this.ConvertWindowsFontSize(cdc, minSize, stateDataStruct.TextString, isVerticalWriting, isUseTextManager);

            // Only the size and the log font height are copied back to the state; the spacing and
            // pitch changed on the temporary CDC are not.
            stateDataStruct.FontSize = int.Parse(cdc.Size);
            stateDataStruct.FontData.lfHeight = cdc.WinLogFont.lfHeight;
            return stateDataStruct;
        }

        ///<summary>
        ///change stroke and 7 segment size with zooming
        ///</sumamry>
        private int ConvertStrokeAnd7SegmentSize(int size)
        {
            // The size is scaled first and then clamped to the range 8 to 128. For example, a
            // scaled size of 200 becomes 128 and one of 5 becomes 8.
            size = this.CalaculateMinLength(size);
            // The upper clamp is applied before the lower one; both bounds are fixed here,
            // independent of the OI type.
            size = (size > 128) ? 128 : size;//Trouble extend 8-bit font 7seg
            size = (size < 8) ? 8 : size;
            return size;
        }

        ///<summary>
        ///change bitmap magnification size with zooming
        ///</sumamry>
        private eMagnification ConvertMagnification(eMagnification magnification, bool isWidth = true)
        {
            double ConvertMagnification = 0;
            // The two special enum values are handled before any scaling: MAG_INVISIBLE is derived
            // from the coordinate conversion for the chosen axis, and HIDE_INVISIBLE always maps
            // to 1.
            if (magnification == eMagnification.MAG_INVISIBLE)
            {
                ConvertMagnification = this.ConvertCoordinateForMagnification(isWidth);
            }
            else if (magnification == eMagnification.HIDE_INVISIBLE)
            {
                ConvertMagnification = 1;
            }
            else if (isWidth)
            {
                // Other values are scaled as their integer value along the width or height axis,
                // as chosen by isWidth.
                ConvertMagnification = this.CalculateZoomingWidth((int)magnification);
            }
            else
            {
                ConvertMagnification = this.CalculateZoomingHeight((int)magnification);
            }

            // Results above 8 are capped at 8, so a zoomed factor of 9 or more maps to
            // magnification 8.
            if (ConvertMagnification > 8)
            {
                ConvertMagnification = 8;
            }

            // The cast to int drops any fractional part before the byte is turned back into an
            // eMagnification by TextSO.
            return TextSO.GetMagnification(Convert.ToByte((int)ConvertMagnification));
        }

        ///<summary>
        ///return system font name
        ///<param name = "entityType">entity type</param>
        ///<param name = "fontIndex">font index</param>
        ///<returns>System font name</returns>
        ///</sumamry>
        private string GetFoneName(eEntityType entityType, int fontIndex)
        {
            // A temporary combo box is filled the same way the font selector is for this entity
            // type and is disposed when the method returns.
            using (DevComponents.DotNetBar.Controls.ComboBoxEx cboTemp = new DevComponents.DotNetBar.Controls.ComboBoxEx())
            {
                ConfigurationDataBase.Default.InitialFontComboBox(cboTemp, entityType);
                // An index at or past the item count returns an empty string instead of throwing.
                if (cboTemp.Items.Count <= fontIndex)
                {
                    return string.Empty;
                }

                return cboTemp.Items[fontIndex].ToString();
            }
        }

        ///<summary>
        ///change compoent coordinate and size with zooming
        ///</sumamry>
        private void ConvertCoordinateAndSizeForShapeComponent(IComponent comp, IDrawScreen convertingScreen)
        {
            // Width and height are recomputed from the unscaled points first, so the shapes built
            // below start from the current geometry.
            comp.Width = Math.Abs(comp.EndPoint.X - comp.StartPoint.X);
            comp.Height = Math.Abs(comp.EndPoint.Y - comp.StartPoint.Y);
            float startAngle = 0f;
            float sweepAngle = 0f;
            DrawShape drawShape = null;
            // ARC and PIE capture their angles, and the regular polygons build a DrawShape, before
            // any point is scaled. The third switch below relies on both.
            switch (comp.ComponentType)
            {
                case "ARC":
                case "PIE":
                    // The DrawShape is built from the unscaled points so that StartAngle and
                    // SweepAngle describe the current arc.
                    drawShape = new DrawShape(comp.StartPoint, comp.EndPoint, ((DrawScreen)convertingScreen).DrawSite,
                        comp.ComponentType);
                    drawShape.SetComponent(comp);
                    startAngle = drawShape.StartAngle;
                    sweepAngle = drawShape.SweepAngle;
                    break;
                case "TRIANGLE":
                case "PENTAGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                    // This DrawShape is kept so the third switch can rebuild the polygon's points
                    // inside the new bounds.
                    drawShape = new DrawShape(comp.StartPoint, comp.EndPoint, ((DrawScreen)convertingScreen).DrawSite,
                        comp.ComponentType, comp.PolyPoints);
                    drawShape.SetComponent(comp);
                    break;
                default:
                    break;
            }

            // The start point is scaled once here for every component type; the end point and size
            // are handled per type below.
            comp.StartPoint = this.ConvertCoordinateAsZooming(comp.StartPoint);


            switch (comp.ComponentType)
            {
                // A line scales its end point directly, and its size is derived from the two
                // scaled points.
                case "LINE":
                    comp.EndPoint = this.ConvertCoordinateAsZooming(comp.EndPoint);
                    comp.Width = Math.Abs(comp.EndPoint.X - comp.StartPoint.X);
                    comp.Height = Math.Abs(comp.EndPoint.Y - comp.StartPoint.Y);
                    break;
                case "TRIANGLE":
                case "DIAMOND":
                case "PENTAGON":
                case "HEXAGON":
                case "OCTAGON":
                    // Regular polygons scale each dimension with CalaculateMinLength, the same
                    // function that gives font sizes their starting value.
                    comp.Width = this.CalaculateMinLength(comp.Width);
                    comp.Height = this.CalaculateMinLength(comp.Height);
                    comp.EndPoint
                        = new Point(comp.StartPoint.X + comp.Width, comp.StartPoint.Y + comp.Height);
                    break;
                default:
                    // Every other type scales its size as a width-height pair through
                    // ConvertCoordinate, and the end point is placed at start plus size.
                    Point convertedSize = this.ConvertCoordinate(comp.Width, comp.Height, true);
                    comp.Width = convertedSize.X;
                    comp.Height = convertedSize.Y;
                    comp.EndPoint
                        = new Point(comp.StartPoint.X + comp.Width, comp.StartPoint.Y + comp.Height);
                    break;
            }

            switch (comp.ComponentType)
            {
                case "POLYLINE":
                case "POLYGON":
                    // The bounds start at the extreme int values so that the first point sets all
                    // four.
                    int minX = Int32.MaxValue;
                    int maxX = Int32.MinValue;
                    int minY = Int32.MaxValue;
                    int maxY = Int32.MinValue;
                    for (int index = 0; index < comp.PolyPoints.Length; index++)
                    {
                        comp.PolyPoints[index] = this.ConvertCoordinateAsZooming(comp.PolyPoints[index]);

                        Helper.CalculateBorder(comp.PolyPoints[index], ref minX, ref maxX, ref minY, ref maxY);
                    }

                    // Each point is scaled on its own, and the size comes from the bounding box of
                    // the scaled points. EndPoint is set to the box's bottom-right corner, while
                    // StartPoint keeps the value it was given earlier.
                    comp.Width = maxX - minX;
                    comp.Height = maxY - minY;
                    comp.EndPoint = new Point(maxX, maxY);
                    break;
                case "RECTANGLE":
                    ClosedShapeComponent closedShapeComponent = comp as ClosedShapeComponent;
                    // The round radius is scaled only for RoundType 1 or 2 and then clamped to the
                    // range 1 to 200; other rectangles keep their radius.
                    if (closedShapeComponent.RoundType == 1 || closedShapeComponent.RoundType == 2)
                    {
                        closedShapeComponent.RoundRadius = this.CalaculateMinLength(closedShapeComponent.RoundRadius);
                        if (closedShapeComponent.RoundRadius > 200)
                        {
                            closedShapeComponent.RoundRadius = 200;
                        }

                        if (closedShapeComponent.RoundRadius < 1)
                        {
                            closedShapeComponent.RoundRadius = 1;
                        }
                    }
                    break;
                case "TRIANGLE":
                case "PENTAGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                    ((DrawComponent)drawShape).SelectionRect
                        = new System.Drawing.Rectangle(comp.StartPoint, new Size(comp.Width, comp.Height));
                    // The rebuilt polygon fits the new selection rectangle, and its float points
                    // are converted back to integer points on the component.
                    drawShape.startPointEquiPolygon
                        = drawShape.GetPolygonStartPoint(((DrawComponent)drawShape).SelectionRect);
                    drawShape.UpdatePolygon(false);
                    comp.PolyPoints = Array.ConvertAll<PointF, Point>(
                        drawShape.PolyList.ToArray(), DrawShape.PointFToPoint);
                    break;
                // Arc_PieStart takes the point at the end angle, (start + sweep) % 360, and
                // Arc_PieEnd the point at startAngle. For example, a start of 30 with a sweep of
                // 350 puts Arc_PieStart at 20 degrees. Both use the new bounds.
                case "ARC":
                case "PIE":
                    (comp as ShapeComponent).Arc_PieStart = drawShape.GetCoordinate(
                            comp.Width / 2,
                            comp.Height / 2,
                            (startAngle + sweepAngle) % 360f,
                            new System.Drawing.Rectangle(comp.StartPoint, new Size(comp.Width, comp.Height)));
                    (comp as ShapeComponent).Arc_PieEnd =
                        drawShape.GetCoordinate(
                            comp.Width / 2,
                            comp.Height / 2,
                            startAngle,
                            new System.Drawing.Rectangle(comp.StartPoint, new Size(comp.Width, comp.Height)));
                    break;
                // A fill's paint point moves to the scaled start point.
                case "FILL":
                    ((FillComponent)comp).SelectedPaintPoint = comp.StartPoint;
                    break;
                case "PICTURECOMPONENT":
                    // The picture's bitmap CDC gets the same scaled start and end points as the
                    // component.
                    PictureComponent pictureComponent = comp as PictureComponent;
                    ((ScreenEntityCDC)pictureComponent.PDBitmapCDC).ptStart = comp.StartPoint;
                    ((ScreenEntityCDC)pictureComponent.PDBitmapCDC).ptEnd = comp.EndPoint;
                    break;
                case "TEXTCOMPONENT":
                    // Text components are repositioned through ConvertTextCoordinate after their
                    // start point is scaled.
                    this.ConvertTextCoordinate(comp);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// change TextGroup data with font, style, fontsize and etc zooming
        /// </summary>
        private void ConvertTextManagerFontSize()
        {
            // Messages are visited only when outline-font support differs between the old and new
            // OI type, or when zooming is active.
            if (isOldSupportFreeFont != CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() || this.isZoomingConversion)
            {
                foreach (var key in WNVManager.Default.MessageBrowserCDC.MessageRefDic.Keys)
                {
                    MessageCDC messageCDC = WNVManager.Default.MessageBrowserCDC.MessageRefDic[key];

                    // Only messages with font index 8 are resized, and only when zooming; the
                    // final true selects the text manager measurement path.
                    if (isZoomingConversion && messageCDC.FontIndex == 8/*free font*/)
                    {
                        //Change font size when zooming.
                        this.ConvertWindowsFont(messageCDC.WinFontCDC, messageCDC.Message, true);
                    }

                    // The font type is recomputed from the font index whenever outline-font
                    // support changed, whether or not zooming is active.
                    if (isOldSupportFreeFont != CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                    {
                        //Change fontIndex by isFreeFontEnable.
                        messageCDC.FontType = Helper.GetFontTypeByFontIndexInTextManager(messageCDC.FontIndex);
                    }
                }
            }
        }
        /// <summary>
        /// change line height of list with zooming
        /// <param name="screenHeight">Current screen height</param>
        /// <param name="lineHeightOfList">Line height of List</param>
        /// <returns>Reset depending on the height of the screen</returns>
        /// </summary>
        private short CheckLineHeightOfList(int screenHeight, short lineHeightOfList)
        {
            // The upper limit is the screen height minus Constant.Number3.
            short maxLineHeightOfList = (short)(screenHeight - Constant.Number3);

            // The stored height is scaled only during a zooming conversion; otherwise it is only
            // clamped.
            int currentLineHeightOfList = this.isZoomingConversion
                ? this.CalculateZoomingHeight(lineHeightOfList)
                : lineHeightOfList;

            // The lower bound Constant.Number8 is applied first. The cast to short happens before
            // the comparison.
            lineHeightOfList = (short)currentLineHeightOfList < Constant.Number8
                                ? (short)Constant.Number8
                                : (short)currentLineHeightOfList;

            // The upper clamp comes last, so it wins when screenHeight is so small that the limit
            // falls below Constant.Number8.
            lineHeightOfList = lineHeightOfList > maxLineHeightOfList
                                ? maxLineHeightOfList
                                : lineHeightOfList;

            return lineHeightOfList;
        }

        #endregion
    }
}
