/*
 * Draws a socket block and, outside edit mode, a red live value next to it. The value is not the
 * socket's own. It is read from the block the socket is linked to as its source, and only when
 * that source is an analog input; for any other source an empty label is drawn.
 */
namespace FBDScreenManager.BasicFunctions
{
    using FBCommonInterfaces;
    using FBD.CommonEnumerations;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
    using System;
    using System.Drawing;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.WindLDROptions;

    public class SocketView : FunctionalBlockView
    {
        /**
        * The default constructor.
        * 
        * @param    socket    Socket function block.
        */
        public SocketView(Socket socket) : base(socket)
        {
        }

        public override void DrawMonitoredValue(FBDGraphicsSettings gs)
        {
            string strCurrentValue = string.Empty;
            Font MyFont = FBDGraphicsSettings.Settings.FBDFont;
            MyFont = new Font(MyFont.FontFamily, (MyFont.Size * WindLDROptionsData.LadderPreferences.ZoomFactor), MyFont.Unit);

            // The count check is made on the socket's own list, while the printed value is taken
            // from the source block's list.
            if (this.FunctionBlock.CurrentValue.Count > 0)
            {
                if (gs.EditMode != EnumEditorMode.Edit)
                {
                    if((this.FunctionBlock as PlugSocketEntity).SourceFB.FunctionBlockType.Equals(FBType.ANALOGINPUT))
                    {
                        if (GlobalObjects.IsOperandValuesInDec)
                        {
                            // As in the analog input view, decimal display casts to a signed
                            // 16-bit number, so 65535 reads as -1; hex display uses the X4 format.
                            strCurrentValue = ((Int16)((PlugSocketEntity)this.FunctionBlock).SourceFB.CurrentValue[0]).ToString();
                        }
                        else
                        {
                            strCurrentValue = GlobalFunctions.ConvertUIntToHex(((PlugSocketEntity)this.FunctionBlock).SourceFB.CurrentValue[0], "X4");
                        }
                    }
                    Rectangle rect = this.FunctionBlock.BlockRectangle;
                    // Text is placed at the block's right edge, 5 units below its vertical centre.
                    Point MyPoint = new Point(rect.Right, rect.Top + (rect.Height / 2) + 5);
                    using (SolidBrush brush = new SolidBrush(Color.Red))
                    {
                        gs.Graphics.DrawString(strCurrentValue, MyFont, brush, MyPoint);
                    }
                }
            }
            MyFont.Dispose();
        }
    }
}
