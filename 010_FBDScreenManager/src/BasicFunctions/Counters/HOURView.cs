/*
 * Shows an hour-meter block's preset and current elapsed time as hours, minutes and seconds while
 * the editor is in Simulation or Monitor mode. The preset is built from CurrentValue[2..4] and the
 * current time from CurrentValue[5..7]. Each triple is joined with "h", "m" and "s" markers. Both
 * lines are drawn in red with a zoom-scaled font copy that is disposed afterwards, current first
 * and preset 10 units below.
 */
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters;
using FBDScreenManager.BasicFunctions;
using System.Drawing;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;

namespace FBDScreenManager.BasicFunctions.Counters
{
    public class HOURView : FunctionalBlockView
    {
        public HOURView(HourMeterCounter counter) : base(counter)
        {
        }

        public override void DrawFunctionBlockSpecificIformation(FBDGraphicsSettings gs)
        {
            // Runs the base validation before indices 2 through 7 of CurrentValue are read.
            ValidateFunctionBlockData(FunctionBlock);
            
            if (gs.EditMode == WindLDR.Globals.Enums.EnumEditorMode.Simulation || gs.EditMode == WindLDR.Globals.Enums.EnumEditorMode.Monitor)
            {
                var selectedRext = FunctionBlock.BlockRectangle;
                selectedRext.Height /= 2;
                var font = FBDGraphicsSettings.Settings.FBDFont;

                // Scaling a copy keeps the shared settings font at its base size; only this copy
                // is disposed at the end.
                font = new System.Drawing.Font(font.FontFamily, font.Size * WindLDROptionsData.LadderPreferences.ZoomFactor, font.Unit);

                var format = FBDGraphicsSettings.Settings.GetStringFormat();

                format.Alignment = StringAlignment.Near;
                var curretString = XMLResourceManager.Default.GetMLString("CURRENT_0", "Current: ");
                var presetstring = XMLResourceManager.Default.GetMLString("PROMPT_PRESET", "Preset") + ":";

                string presetValue = string.Empty;
                string currentValue = string.Empty;
                // Hex mode ignores the data type here and always uses four hex digits per field.
                if (!WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec)
                {
                    presetValue = GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[2], "X4") + " h " + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[3], "X4") + " m " + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[4], "X4") + " s ";
                    currentValue = GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[5], "X4") + " h " + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[6], "X4") + " m " + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[7], "X4") + " s ";
                }
                else
                {
                    // In decimal, values 1, 30 and 5 give "1 h 30 m 5 s ", including a trailing
                    // space.
                    presetValue = FunctionBlock.CurrentValue[2].ToString() + " h " + FunctionBlock.CurrentValue[3].ToString() + " m " + FunctionBlock.CurrentValue[4].ToString() + " s ";
                    currentValue = FunctionBlock.CurrentValue[5].ToString() + " h " + FunctionBlock.CurrentValue[6].ToString() + " m " + FunctionBlock.CurrentValue[7].ToString() + " s ";
                }
                // The current time is drawn at Y+45 and the preset at Y+55, both 30 units right of
                // the block's left edge, so the current time appears above the preset.
                gs.Graphics.DrawString(curretString + currentValue, font, Brushes.Red, selectedRext.X + 30, selectedRext.Y + 45, format);
                gs.Graphics.DrawString(presetstring + presetValue, font, Brushes.Red, selectedRext.X + 30, selectedRext.Y + 45 + 10, format);
                font.Dispose();
            }
        }
    }
}
