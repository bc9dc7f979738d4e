/*
 * Renders an SPULS block in two parts. The first is a centred symbol stack of block symbol, time
 * unit and, when there is one, data type symbol. The second, in Simulation or Monitor mode only,
 * is a red current value followed by one preset line per secondary operand. The current value
 * comes from CurrentValue[1] and the presets from the indices after it, with one line every 10
 * units. Values print in decimal or four-digit hex depending on the global decimal flag.
 */
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDScreenManager.BasicFunctions;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using FBDDataClasses.Counters;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;

namespace FBDScreenManager.BasicFunctions
{
    public class SPULSView : FunctionalBlockView
    {
        public SPULSView(FBSPULS spulse) : base(spulse)
        {
        }
        public override void DrawBlockSymbols(FBDGraphicsSettings gs)
        {
            Rectangle drawingRectangle = this.FunctionBlock.BlockRectangle;
            drawingRectangle.Height /= 2;

            // The size scales with the page scale; for example, 5.8 at scale 2 gives 11.6.
            var fn = new Font("Calibri", 5.8f * gs.Graphics.PageScale, System.Drawing.FontStyle.Regular);

            var format = FBDGraphicsSettings.Settings.GetStringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            // Smoothing is set on the shared Graphics and stays in effect for later drawing.
            gs.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var TUSize = GetRequiredSpaceForString(gs, ((FBSPULS)FunctionBlock).GetTimeUnitForDisplay());
            gs.Graphics.DrawString(FunctionBlock.BlockSymbol, fn, gs.NormalTextColorBrush, drawingRectangle, format);
            drawingRectangle.Offset(0, 10);

            gs.Graphics.DrawString(((FBSPULS)FunctionBlock).GetTimeUnitForDisplay(), fn, gs.NormalTextColorBrush, drawingRectangle, format);

            // Blocks with NoDataType stop after the time unit line.
            if (FunctionBlock.DataType != WindLDR.Globals.Enums.EnumDataTypes.NoDataType)
            {
                drawingRectangle.Offset(0, 10);
                gs.Graphics.DrawString(FunctionBlock.GetDataTypeSymbol(), fn, gs.NormalTextColorBrush, drawingRectangle, format);
            }
            fn.Dispose();
        }
        public override void DrawFunctionBlockSpecificIformation(FBDGraphicsSettings gs)
        {
            // Starting at 1 makes CurrentValue[1] the current value, with presets following from
            // index 2.
            var i = 1;
            if (gs.EditMode == WindLDR.Globals.Enums.EnumEditorMode.Simulation || gs.EditMode == WindLDR.Globals.Enums.EnumEditorMode.Monitor)
            {
                // The full block rectangle is used here, but only its X and Y place the text.
                var selectedRext = FunctionBlock.BlockRectangle;
                var font = FBDGraphicsSettings.Settings.FBDFont;

                font = new Font(font.FontFamily, font.Size * WindLDROptionsData.LadderPreferences.ZoomFactor, font.Unit);

                var format = FBDGraphicsSettings.Settings.GetStringFormat();
                format.Alignment = StringAlignment.Near;

                if (GlobalObjects.IsOperandValuesInDec)
                {
                    gs.Graphics.DrawString(XMLResourceManager.Default.GetMLString("CURRENT_0", "Current: ") + FunctionBlock.CurrentValue[i].ToString(), font,
                            Brushes.Red, selectedRext.X + 30, selectedRext.Y + 45, format);
                }
                else
                {
                    gs.Graphics.DrawString(XMLResourceManager.Default.GetMLString("CURRENT_0", "Current: ") + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[i], "X4"), font,
                            Brushes.Red, selectedRext.X + 30, selectedRext.Y + 45, format);
                }
                var presetstring = XMLResourceManager.Default.GetMLString("PROMPT_PRESET", "Preset") + ":";
                // Each operand adds one preset line. With two operands, Yaxis 55 shows
                // CurrentValue[2] and then Yaxis 65 shows CurrentValue[3]. In general, n operands
                // read up to CurrentValue[n+1], so CurrentValue must hold that many entries.
                foreach (var operand in FunctionBlock.ListOfSecondryOperands)
                {
                    var Yaxis = 45 + i * 10;
                    i++;
                    if (GlobalObjects.IsOperandValuesInDec)
                    {
                        gs.Graphics.DrawString(presetstring + FunctionBlock.CurrentValue[i].ToString(), font,
                            Brushes.Red, selectedRext.X + 30, selectedRext.Y + Yaxis, format);
                    }
                    else
                    {
                        // Hex always uses X4 here, whatever the block's data type.
                        gs.Graphics.DrawString(presetstring + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[i], "X4"),
                            font, Brushes.Red, selectedRext.X + 30, selectedRext.Y + Yaxis, format);
                    }
                }
                font.Dispose();
            }
        }
    }
}
