/*
 * Renders a DTIM block in two parts. The first is its symbol stack: the block symbol, the time
 * unit, and the data type symbol when there is one. The second, in Simulation or Monitor mode
 * only, is up to six labelled live values taken from CurrentValue. Each secondary operand accounts
 * for two consecutive labels and two values. The last pair, the pulse lines, is drawn only when
 * the block's OperationMode is not 0. Values print in decimal or four-digit hex according to the
 * global decimal flag.
 */
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDScreenManager.BasicFunctions;
using System.Drawing;
using System.Drawing.Drawing2D;
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;

namespace FBDScreenManager.BasicFunctions
{
    class DTIMView : FunctionalBlockView
    {
        /// <summary>
        /// Holds the same block as FunctionBlock, kept as IFunctionBlock and cast to FBDTIM to read
        /// OperationMode.
        /// </summary>
        IFunctionBlock functionBlock;
        public DTIMView(FBDTIM dtim) : base(dtim)
        {
            functionBlock = dtim;

        }
        public override void DrawBlockSymbols(FBDGraphicsSettings gs)
        {
            Rectangle drawingRectangle = this.FunctionBlock.BlockRectangle;
            drawingRectangle.Height /= 2;

            // The font size follows the page scale; for example, 5.8 at scale 2 gives 11.6. The
            // font is disposed at the end of the method.
            var fn = new Font("Calibri", 5.8f * gs.Graphics.PageScale, System.Drawing.FontStyle.Regular);

            var format = FBDGraphicsSettings.Settings.GetStringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            // This sets smoothing on the shared Graphics, so it also applies to whatever is drawn
            // after this call.
            gs.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var TUSize = GetRequiredSpaceForString(gs, ((FBDTIM)FunctionBlock).GetTimeUnitForDisplay());
            gs.Graphics.DrawString(FunctionBlock.BlockSymbol, fn, gs.NormalTextColorBrush, drawingRectangle, format);
            // Each following line moves 10 units down inside the top-half rectangle, where text is
            // centred on both axes.
            drawingRectangle.Offset(0, 10);

            gs.Graphics.DrawString(((FBDTIM)FunctionBlock).GetTimeUnitForDisplay(), fn, gs.NormalTextColorBrush, drawingRectangle, format);

            // With NoDataType, only two lines appear: the symbol and the time unit.
            if (FunctionBlock.DataType != WindLDR.Globals.Enums.EnumDataTypes.NoDataType)
            {
                drawingRectangle.Offset(0, 10);
                gs.Graphics.DrawString(FunctionBlock.GetDataTypeSymbol(), fn, gs.NormalTextColorBrush, drawingRectangle, format);
            }
            fn.Dispose();
        }
        public override void DrawFunctionBlockSpecificIformation(FBDGraphicsSettings gs)
        {
            var i = 0;
            var stringList = new List<string>()
            {
                XMLResourceManager.Default.GetMLString("DTIM_ON_TIME_CURRENT")+": ",
                XMLResourceManager.Default.GetMLString("DTIM_ON_TIME")+": ",
                XMLResourceManager.Default.GetMLString("DTIM_OFF_TIME_CURRENT")+": ",
                XMLResourceManager.Default.GetMLString("DTIM_OFF_TIME")+": ",
                XMLResourceManager.Default.GetMLString("DTIM_PULSE_CURRENT")+": ",
                XMLResourceManager.Default.GetMLString("DTIM_PULSE")+": "
            };
            if (gs.EditMode == WindLDR.Globals.Enums.EnumEditorMode.Simulation || gs.EditMode == WindLDR.Globals.Enums.EnumEditorMode.Monitor)
            {
                var selectedRext = FunctionBlock.BlockRectangle;
                selectedRext.Height /= 2;
                var font = FBDGraphicsSettings.Settings.FBDFont;

                font = new System.Drawing.Font(font.FontFamily, font.Size * WindLDROptionsData.LadderPreferences.ZoomFactor, font.Unit);

                var format = FBDGraphicsSettings.Settings.GetStringFormat();
                format.Alignment = StringAlignment.Near;
                var Yaxis = 45;
                var str = stringList.ElementAt(i);
                // With three operands, operand 1 draws label 0 with CurrentValue[1] at Y+45 and
                // label 1 with CurrentValue[2] at Y+55. Operand 2 draws labels 2 and 3 with values
                // 3 and 4 at Y+65 and Y+75. Operand 3 draws labels 4 and 5 with values 5 and 6 at
                // Y+85 and Y+95. Label k always pairs with CurrentValue[k+1] because i is
                // incremented before the draw. The six labels cover three operands, and ElementAt
                // throws for a fourth.
                foreach (var operand in FunctionBlock.ListOfSecondryOperands)
                {
                    Yaxis = 45 + i * 10;
                    str = stringList.ElementAt(i);
                    i++;
                    // i reaches 5 only on the third operand, so the pulse-current line is the one
                    // that depends on OperationMode.
                    if (i < 5 || !((FBDTIM)functionBlock).OperationMode.Equals(0))
                    {
                        selectedRext = DrawStrinOnDecimalOrHexadecimalMode(gs, i, selectedRext, font, format, Yaxis, str);
                    }
                    Yaxis = 45 + i * 10;
                    str = stringList.ElementAt(i);
                    i++;
                    // This is the same test written in negated form: the pulse preset line is
                    // skipped when OperationMode equals 0.
                    if (!(i >= 5 && ((FBDTIM)functionBlock).OperationMode.Equals(0)))
                    {
                        selectedRext = DrawStrinOnDecimalOrHexadecimalMode(gs, i, selectedRext, font, format, Yaxis, str);
                    }
                }
                font.Dispose();
            }
        }
        /// <summary>
        /// Draws one label and value 30 units right of rect's left edge and updatedYAxis units
        /// below its top. Hex always uses X4 whatever the data type. The rectangle is returned
        /// unchanged, so the caller's reassignment leaves it as it was.
        /// </summary>
        private Rectangle DrawStrinOnDecimalOrHexadecimalMode(FBDGraphicsSettings gs, int index, Rectangle rect, Font font, StringFormat format, int updatedYAxis, string showString)
        {
            if (GlobalObjects.IsOperandValuesInDec)
            {
                gs.Graphics.DrawString(showString + FunctionBlock.CurrentValue[index].ToString(), font,
                        Brushes.Red, rect.X + 30, rect.Y + updatedYAxis, format);
            }
            else
            {
                gs.Graphics.DrawString(showString + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[index], "X4"), font,
                        Brushes.Red, rect.X + 30, rect.Y + updatedYAxis, format);
            }
            return rect;
        }
    }

}
