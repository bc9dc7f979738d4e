/*
 * Draws a live reading beside an analog input block whenever the editor is not in edit mode. The
 * first of the block's current values is written in red to the right of the block, either as
 * signed decimal or with the X4 hex format, depending on the global display setting.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace FBDScreenManager.AnalogFunctionBlocks
{
    public class AnalogInputView : FunctionalBlockView
    {
        public AnalogInputView(FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput input) : base(input)
        {
        }

        public override void DrawMonitoredValue(FBDGraphicsSettings gs)
        {
            // Edit mode shows no live data, so the method returns before any font is created.
            if (gs.EditMode == EnumEditorMode.Edit)
            {
                return;
            }            

            Font MyFont = FBDGraphicsSettings.Settings.FBDFont;
            MyFont = new Font(MyFont.FontFamily, (MyFont.Size * WindLDROptionsData.LadderPreferences.ZoomFactor), MyFont.Unit);
            StringFormat MyFormat = FBDGraphicsSettings.Settings.GetStringFormat();

            string strCurrentValue = string.Empty;

            if (this.FunctionBlock.CurrentValue.Count > 0)
            {
                if (GlobalObjects.IsOperandValuesInDec)
                {
                    // The cast reads the stored value as a signed 16-bit number, so a raw 65535 is
                    // shown as -1.
                    strCurrentValue = ((Int16)(this.FunctionBlock.CurrentValue[0])).ToString();
                }
                else if (this.FunctionBlock is FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput)
                {
                    strCurrentValue = GlobalFunctions.ConvertUIntToHex(this.FunctionBlock.CurrentValue[0], "X4");
                }
            }

            Rectangle rect = this.FunctionBlock.BlockRectangle;
            // The text starts at the block's right edge, 5 units below its vertical middle.
            Point MyPoint = new Point(rect.Right, rect.Top + (rect.Height / 2) + 5);
            SolidBrush brush = new SolidBrush(Color.Red);

            // With no current value the text stays empty; drawing happens only when this
            // simulation flag is set, but the brush and font are released either way.
            if (FunctionBlock.IsValidParameterInSimulation)
            {
                gs.Graphics.DrawString(strCurrentValue, MyFont, brush, MyPoint);
            }

            brush.Dispose();
            MyFont.Dispose();
        }
    }
}
