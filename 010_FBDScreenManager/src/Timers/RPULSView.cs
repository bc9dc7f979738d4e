/*
 * Draws a function block whose view is registered for FBRPULS: its symbol text in the block, and
 * its timing values while the editor is in Simulation or Monitor mode. The constructor loads six
 * localized labels into Display, and DrawFunctionBlockSpecificIformation pairs them by index with
 * values read from the block's CurrentValue array. That method reads OperationMode to decide how
 * many values to show. Values are shown in decimal or as hexadecimal according to a global
 * setting.
 */
#region NameSpaces.

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using FBCommonInterfaces;
using FBDDataClasses;
using WindLDR.Globals;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

#endregion

namespace FBDScreenManager.Timers
{
    /// <summary>
    /// View for FBRPULS blocks. It is created by ViewCreator for the RPULS type, and the base
    /// FunctionalBlockView calls the two overrides during drawing.
    /// </summary>
    class RPULSView : FBDScreenManager.FunctionalBlockView
    {
        /// <summary>
        /// Localized row labels, indexed 0 to 5 in the order they are added. The drawing code reads
        /// them by these fixed indexes, so inserting or reordering entries changes which label is
        /// drawn on each row.
        /// </summary>
        List<string> Display = new List<string>();
        public RPULSView(FBRPULS rpulse)
            : base(rpulse)
        {
            // Each label is looked up by a resource key, with an English text passed alongside it.
            Display.Add(XMLResourceManager.Default.GetMLString("RPULS_ON_TIME_CURRENT", "ON Time (Current)"));
            Display.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_ON_TIME", "ON Time"));
            Display.Add(XMLResourceManager.Default.GetMLString("RPULS_MAXIMUM_TIME_LIMIT_01", "ON Time Max"));
            Display.Add(XMLResourceManager.Default.GetMLString("RPULS_MINIMUM_TIME_LIMIT_01", "ON Time Min"));
            Display.Add(XMLResourceManager.Default.GetMLString("RPULS_CYCLE_CURRENT", "Cycle"));
            Display.Add(XMLResourceManager.Default.GetMLString("RPULS_CYCLE", "Cycle (Current)"));
        }

        /// <summary>
        /// Draws up to three centred lines in the upper half of the block: the block symbol, the
        /// time unit, and the data-type symbol. The font size is scaled by the graphics PageScale
        /// so the text follows the page scaling.
        /// </summary>
        public override void DrawBlockSymbols( FBDGraphicsSettings gs )
        {
            // Rectangle is a struct, so halving the height and offsetting rect below changes only
            // this local copy and not the block's stored rectangle.
            Rectangle rect = this.FunctionBlock.BlockRectangle;
            rect.Height = rect.Height / 2;
            Font newFont = new Font("Calibri", 5.8f * gs.Graphics.PageScale, FontStyle.Regular);
            StringFormat sformat = FBDGraphicsSettings.Settings.GetStringFormat();
            sformat.LineAlignment = StringAlignment.Center;
            sformat.Alignment = StringAlignment.Center;
            gs.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            SizeF size = GetRequiredSpaceForString(gs, ((FBRPULS)this.FunctionBlock).GetTimeUnitForDisplay());
            

            gs.Graphics.DrawString(this.FunctionBlock.BlockSymbol, newFont, gs.NormalTextColorBrush, rect, sformat);
            // Each following line is moved down 10 units. Because every line is centred in the
            // same half-height rectangle, the second and third lines appear 10 and 20 units below
            // the symbol.
            rect.Offset(0, 10);
            gs.Graphics.DrawString(((FBRPULS)this.FunctionBlock).GetTimeUnitForDisplay(), newFont, gs.NormalTextColorBrush, rect, sformat);
            // A DataType that converts to -1 draws no data-type line, so only the symbol and the
            // time unit are shown.
            if (Convert.ToInt32(this.FunctionBlock.DataType) != -1)
            {
                rect.Offset(0, 10);
                gs.Graphics.DrawString(this.FunctionBlock.GetDataTypeSymbol(), newFont, gs.NormalTextColorBrush, rect, sformat);
            }
            // The font is created on every draw, so it is disposed here once all lines are drawn.
            newFont.Dispose();
        }

        /// <summary>
        /// Shows live timing values in red beside the block, but only in Simulation or Monitor
        /// mode. In every other mode nothing is drawn.
        /// </summary>
        public override void DrawFunctionBlockSpecificIformation(FBDGraphicsSettings gs)
        {
            if ((EnumEditorMode.Simulation == gs.EditMode)||(EnumEditorMode.Monitor == gs.EditMode))
            {
                Rectangle rect = this.FunctionBlock.BlockRectangle;

                Font newFont = FBDGraphicsSettings.Settings.FBDFont;

                // Builds a new font from the shared FBD font scaled by the ladder zoom factor.
                // Only this new font is disposed at the end of the method, and the shared settings
                // font is left as it is.
                newFont = new Font(newFont.FontFamily, newFont.Size * WindLDROptionsData.LadderPreferences.ZoomFactor, newFont.Unit);
                
                StringFormat sformat = FBDGraphicsSettings.Settings.GetStringFormat();
                sformat.Alignment = StringAlignment.Near;

                String onTimeCurrent = String.Empty;
                String onTimeMaximum = String.Empty;
                String onTimeMinimum = String.Empty;
                String cycleCurrent = String.Empty;
                String cycleMaximum = String.Empty;
                String cycleMinimum = String.Empty;

                // OperationMode 1 reads six values from CurrentValue indexes 2 to 7 and draws six
                // rows. Any other mode reads four values from indexes 2 to 5 and draws four rows,
                // leaving the two minimum strings empty.
                if (((FBRPULS)this.FunctionBlock).OperationMode == 1)
                {
                    // When the global decimal flag is set, the values are printed with ToString.
                    // Otherwise each one is passed to ConvertUIntToHex with the "X4" format.
                    if (GlobalObjects.IsOperandValuesInDec)
                    {
                        onTimeCurrent = this.FunctionBlock.CurrentValue[2].ToString();
                        onTimeMaximum = this.FunctionBlock.CurrentValue[3].ToString();
                        onTimeMinimum = this.FunctionBlock.CurrentValue[4].ToString();
                        cycleCurrent = this.FunctionBlock.CurrentValue[5].ToString();
                        cycleMaximum = this.FunctionBlock.CurrentValue[6].ToString();
                        cycleMinimum = this.FunctionBlock.CurrentValue[7].ToString();
                    }
                    else
                    {
                        onTimeCurrent = WindLDR.Globals.Functions.GlobalFunctions.ConvertUIntToHex(this.FunctionBlock.CurrentValue[2], "X4");
                        onTimeMaximum = WindLDR.Globals.Functions.GlobalFunctions.ConvertUIntToHex(this.FunctionBlock.CurrentValue[3], "X4");
                        onTimeMinimum = WindLDR.Globals.Functions.GlobalFunctions.ConvertUIntToHex(this.FunctionBlock.CurrentValue[4], "X4");
                        cycleCurrent = WindLDR.Globals.Functions.GlobalFunctions.ConvertUIntToHex(this.FunctionBlock.CurrentValue[5], "X4");
                        cycleMaximum = WindLDR.Globals.Functions.GlobalFunctions.ConvertUIntToHex(this.FunctionBlock.CurrentValue[6], "X4");
                        cycleMinimum = WindLDR.Globals.Functions.GlobalFunctions.ConvertUIntToHex(this.FunctionBlock.CurrentValue[7], "X4");
                    }
                    

                    // Rows start at X+30 and Y+45 relative to the block and step down 10 units
                    // each. For example, in mode 1 with decimal display and CurrentValue[5] = 120,
                    // the first row reads Display[0] + ":120" at Y+45, and the sixth row, using
                    // Display[5], lands at Y+95.
                    gs.Graphics.DrawString(Display[0] + ":" + cycleCurrent, newFont, Brushes.Red, rect.X + 30, rect.Y + 45, sformat);
                    gs.Graphics.DrawString(Display[1] + ":" + cycleMaximum, newFont, Brushes.Red, rect.X + 30, rect.Y + 45 + 10, sformat);
                    gs.Graphics.DrawString(Display[2] + ":" + onTimeCurrent, newFont, Brushes.Red, rect.X + 30, rect.Y + 45 + 20, sformat);
                    gs.Graphics.DrawString(Display[3] + ":" + onTimeMaximum, newFont, Brushes.Red, rect.X + 30, rect.Y + 45 + 30, sformat);
                    gs.Graphics.DrawString(Display[4] + ":" + cycleMinimum, newFont, Brushes.Red, rect.X + 30, rect.Y + 45 + 40, sformat);
                    gs.Graphics.DrawString(Display[5] + ":" + onTimeMinimum, newFont, Brushes.Red, rect.X + 30, rect.Y + 45 + 50, sformat);
                }
                else
                {
                    if (GlobalObjects.IsOperandValuesInDec)
                    {
                        onTimeCurrent = this.FunctionBlock.CurrentValue[2].ToString();
                        onTimeMaximum = this.FunctionBlock.CurrentValue[3].ToString();
                        cycleCurrent = this.FunctionBlock.CurrentValue[4].ToString();
                        cycleMaximum = this.FunctionBlock.CurrentValue[5].ToString();
                    }
                    else
                    {
                        onTimeCurrent = WindLDR.Globals.Functions.GlobalFunctions.ConvertUIntToHex(this.FunctionBlock.CurrentValue[2], "X4");
                        onTimeMaximum = WindLDR.Globals.Functions.GlobalFunctions.ConvertUIntToHex(this.FunctionBlock.CurrentValue[3], "X4");
                        cycleCurrent = WindLDR.Globals.Functions.GlobalFunctions.ConvertUIntToHex(this.FunctionBlock.CurrentValue[4], "X4");
                        cycleMaximum = WindLDR.Globals.Functions.GlobalFunctions.ConvertUIntToHex(this.FunctionBlock.CurrentValue[5], "X4");
                    }
                    
                    // The four-row layout uses the same positions and the first four labels. Here
                    // cycleCurrent and cycleMaximum come from indexes 4 and 5, not 5 and 6 as in
                    // mode 1.
                    gs.Graphics.DrawString(Display[0] + ":" + cycleCurrent, newFont, Brushes.Red, rect.X + 30, rect.Y + 45, sformat);
                    gs.Graphics.DrawString(Display[1] + ":" + cycleMaximum, newFont, Brushes.Red, rect.X + 30, rect.Y + 45 + 10, sformat);
                    gs.Graphics.DrawString(Display[2] + ":" + onTimeCurrent, newFont, Brushes.Red, rect.X + 30, rect.Y + 45 + 20, sformat);
                    gs.Graphics.DrawString(Display[3] + ":" + onTimeMaximum, newFont, Brushes.Red, rect.X + 30, rect.Y + 45 + 30, sformat);
                }
                newFont.Dispose();
            }
        }
    }
}
