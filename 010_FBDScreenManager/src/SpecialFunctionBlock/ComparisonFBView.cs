/*
 * Draws the operands wired to the inputs of comparison-style blocks as text to the left of each
 * connector. DrawConnectorInformation resolves a connector's allocation number to a tag name or
 * display string, sizes a box from the measured text and draws it there. Constants are redrawn in
 * hex when the display is set to hex outside edit mode. CMPView labels connectors 1 and 2,
 * RCMPView labels connectors 1 to 3, and other views such as STTG call the same method.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.Objects;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDDataClasses.Wire;

namespace FBDScreenManager.SpecialFunctionBlock
{
    public class ComparisonFBView : FunctionalBlockView
    {
        public ComparisonFBView(IFunctionBlock block) : base(block)
        {

        }

        /// <summary>
        /// connectorNumber indexes both GetOperandStruct and InputConnectors, so it must be a valid
        /// connector index for this block.
        /// </summary>
        protected void DrawConnectorInformation(int connectorNumber, FBDGraphicsSettings gs)
        {
            Font MyFont = FBDGraphicsSettings.Settings.FBDFont;
            MyFont = new Font(MyFont.FontFamily, (MyFont.Size * WindLDROptionsData.LadderPreferences.ZoomFactor), MyFont.Unit);
            StringFormat MyFormat = FBDGraphicsSettings.Settings.GetStringFormat();
            string showString = string.Empty;
            OperandStruct operandStruct = FunctionBlock.GetOperandStruct(connectorNumber);
            showString = operandStruct.AllocationNumber;
            // A symbol-table tag name takes precedence; a null or empty lookup falls back to the
            // allocation number.
            showString = SymbolTable.GetTagName(operandStruct.AllocationNumber);
            if (string.IsNullOrEmpty(showString))
            {
                showString = operandStruct.AllocationNumber;
            }

            string sizeString = string.Format("{0}", showString);
            // (Constant = 20) in EnumOperandTypes
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operandStruct.AllocationNumber);
            // Constant operands keep the text as it is.
            if (operandType != EnumOperandTypes.Constant)
            {
                // Every non-Constant operand is turned into a display string here.
                sizeString = GetOperandString(operandStruct.AllocationNumber);
            }

            #region ----  ----

            // The measured size is scaled by the editor zoom so the box grows with the zoomed
            // font.
            SizeF sizeOfString = GetRequiredSpaceForString(gs, sizeString);
            sizeOfString.Height *= WindLDROptionsData.LadderPreferences.ZoomFactor;
            sizeOfString.Width *= WindLDROptionsData.LadderPreferences.ZoomFactor;
            Rectangle inputRect = FunctionBlock.InputConnectors[connectorNumber].ConnectorRectangle;
            // The box ends one BlockOffset left of the connector and sits one connector height
            // above it.
            Rectangle actualdrawingRect = DrawRectangleAsPerString(ref sizeOfString, ref inputRect);

            // if operand type = Expression Builder expression (Expression = 51) then skip the Hex and Dec conversion.
            if (operandType != EnumOperandTypes.Expression)
            {
                // Because non-Constant operands always return here, the hex branch below is reached
                // only for a Constant operand in hex mode outside edit mode.
                if (GlobalObjects.IsOperandValuesInDec || FBDGraphicsSettings.Settings.EditMode == EnumEditorMode.Edit || operandType != EnumOperandTypes.Constant)
                {
                    gs.Graphics.DrawString(sizeString, MyFont, gs.NormalTextColorBrush, actualdrawingRect, MyFormat);
                    MyFont.Dispose();
                    return;
                }

                string stringData = string.Empty;
                if (!string.IsNullOrEmpty(sizeString))
                {
                    // Convert throws if the text is not a number in range for the data type. Data
                    // types not listed leave stringData empty.
                    switch (FunctionBlock.DataType)
                    {
                        case EnumDataTypes.Word:
                        case EnumDataTypes.Integer:
                            // Word and Integer both parse as unsigned 16-bit, so the constant text
                            // must be in the range 0 to 65535.
                            stringData = string.Format("{0:X4}", Convert.ToUInt16(sizeString));
                            break;
                        case EnumDataTypes.Long:
                            // X4 is only a minimum width: a Long constant of 70000 gives 11170,
                            // which is five digits.
                            stringData = string.Format("{0:X4}", Convert.ToInt32(sizeString));
                            break;
                        case EnumDataTypes.Double:
                            // Double data is parsed as a whole unsigned 32-bit number and printed
                            // with the X8 format.
                            stringData = string.Format("{0:X8}", Convert.ToUInt32(sizeString));
                            break;
                        case EnumDataTypes.Float:
                            // Float constants show their IEEE 754 bit pattern; for example, 1.0
                            // becomes 3F800000.
                            stringData = string.Format("{0:X8}", BitConverter.ToInt32(BitConverter.GetBytes(Convert.ToSingle(sizeString)), 0));
                            break;
                    }
                }

                // The hex text is measured again, this time without the zoom factor, and the box
                // is rebuilt at the same connector.
                SizeF sizeOf = GetRequiredSpaceForString(gs, stringData);
                actualdrawingRect = DrawRectangleAsPerString(ref sizeOf, ref inputRect);

                gs.Graphics.DrawString(stringData, MyFont, gs.NormalTextColorBrush,
                    actualdrawingRect, MyFormat);
            }
            #endregion
            // Reached after the hex path and for Expression operands, which draw nothing.
            MyFont.Dispose();
        }

        /// <summary>
        /// Builds the label box: X is connector X minus (text width + BlockOffset), Y is connector
        /// Y minus connector height, width is text width + 2 × BlockOffset, and height is text
        /// height, with sizes truncated to int. For a connector at (100, 50) with height 6, text
        /// measuring 20.7 × 8 and a BlockOffset of 2, the box is (78, 44, 24, 8). The ref arguments
        /// are only read.
        /// </summary>
        static Rectangle DrawRectangleAsPerString(ref SizeF stringSize, ref Rectangle inputRect)
        {
            return new Rectangle(inputRect.X - ((int)stringSize.Width + FBD.FBDGlobal.ScreenConstants.BlockOffset),
                     inputRect.Y - inputRect.Height, (int)stringSize.Width + 2 * FBD.FBDGlobal.ScreenConstants.BlockOffset,
                     (int)stringSize.Height);
        }
    }
    /// <summary>
    /// Comparison view that labels input connectors 1 and 2.
    /// </summary>
    public class CMPView : ComparisonFBView
    {
        public CMPView(FBDDataClasses.SpecialFunctionBlocks.FBCMP and) :
            base(and)
        {

        }

        public override void DrawFunctionBlockSpecificIformation(FBDGraphicsSettings gs)
        {
            DrawConnectorInformation(1, gs);
            DrawConnectorInformation(2, gs);
        }
    }
    /// <summary>
    /// Comparison view that labels input connectors 1, 2 and 3.
    /// </summary>
    public class RCMPView : ComparisonFBView
    {
        public RCMPView(FBDDataClasses.SpecialFunctionBlocks.FBRCMP and) :
            base(and)
        {

        }

        public override void DrawFunctionBlockSpecificIformation(FBDGraphicsSettings gs)
        {
            DrawConnectorInformation(1, gs);
            DrawConnectorInformation(2, gs);
            DrawConnectorInformation(3, gs);
        }
    }
}
