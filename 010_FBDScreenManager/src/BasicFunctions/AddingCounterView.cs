/*
 * Draws a counter block's live current and preset values below its symbol while the editor is in
 * Simulation or Monitor mode. In any other mode nothing extra is drawn. The current value comes
 * from CurrentValue[3] and the preset from CurrentValue[2]. Both are shown in red, in decimal when
 * the global decimal flag is set and otherwise in hex sized to the data type. The text uses a
 * zoom-scaled copy of the shared FBD font, which is disposed once both lines are drawn.
 */
using System.Drawing;
using FBCommonInterfaces;
using FBDDataClasses.Counters;
using FBDScreenManager.BasicFunctions;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;

namespace FBDScreenManager.BasicFunctions
{
    public class AddingCounterView : FunctionalBlockView
    {
        public AddingCounterView(AddingCounter counter) : base(counter)
        {
        }

        public override void DrawFunctionBlockSpecificIformation(FBDGraphicsSettings gs)
        {
            // Runs the base validation on the block before any of its values are read.
            ValidateFunctionBlockData(FunctionBlock);

            var stringList = new System.Collections.Generic.List<string>();
            stringList.Add("Upper Limit: ");
            stringList.Add("Lower Limit: ");
            stringList.Add("Interval: ");
            if (gs.EditMode == WindLDR.Globals.Enums.EnumEditorMode.Simulation || gs.EditMode == WindLDR.Globals.Enums.EnumEditorMode.Monitor)
            {
                var selectedRext = FunctionBlock.BlockRectangle;
                selectedRext.Height /= 2;
                var font = FBDGraphicsSettings.Settings.FBDFont;

                // A new font is made so the shared settings font is never resized. For example, an
                // 8-unit font at zoom factor 1.5 becomes 12 units. This copy is the one disposed
                // at the end.
                font = new System.Drawing.Font(font.FontFamily, font.Size * WindLDROptionsData.LadderPreferences.ZoomFactor, font.Unit);

                var format = FBDGraphicsSettings.Settings.GetStringFormat();

                format.Alignment = System.Drawing.StringAlignment.Near;
                var curretString = XMLResourceManager.Default.GetMLString("CURRENT_0", "Current: ");
                var presetstring = XMLResourceManager.Default.GetMLString("PROMPT_PRESET", "Preset") + ":";
                // The decimal flag takes priority over the data type. In decimal mode, Word and
                // wider values alike print with ToString.
                if (WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec)
                {
                    // The current value sits 30 units right of and 45 units below the block's
                    // top-left corner, and the preset goes 10 units below it.
                    gs.Graphics.DrawString(curretString + FunctionBlock.CurrentValue[3].ToString(), font,
                            System.Drawing.Brushes.Red, selectedRext.X + 30, selectedRext.Y + 45, format);
                    gs.Graphics.DrawString(presetstring + FunctionBlock.CurrentValue[2].ToString(), font,
                        System.Drawing.Brushes.Red, selectedRext.X + 30, selectedRext.Y + 45 + 10, format);
                }
                else if (FunctionBlock.DataType == WindLDR.Globals.Enums.EnumDataTypes.Word)
                {
                    // Word values use the X4 format, which gives four hex digits.
                    gs.Graphics.DrawString(curretString + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[3], "X4"), font,
                            System.Drawing.Brushes.Red, selectedRext.X + 30, selectedRext.Y + 45, format);
                    gs.Graphics.DrawString(presetstring + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[2], "X4"),
                        font, System.Drawing.Brushes.Red, selectedRext.X + 30, selectedRext.Y + 45 + 10, format);
                }
                else
                {
                    // Every type other than Word uses X8, which gives eight hex digits.
                    gs.Graphics.DrawString(curretString + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[3], "X8"), font,
                            System.Drawing.Brushes.Red, selectedRext.X + 30, selectedRext.Y + 45, format);
                    gs.Graphics.DrawString(presetstring + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[2], "X8"),
                        font, System.Drawing.Brushes.Red, selectedRext.X + 30, selectedRext.Y + 45 + 10, format);
                }
                // Only the scaled copy is disposed; the shared settings font stays alive.
                font.Dispose();
            }
        }
    }
}
