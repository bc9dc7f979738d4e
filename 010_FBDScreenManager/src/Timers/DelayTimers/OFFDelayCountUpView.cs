/*
 * Draws delay timer blocks. DrawBlockSymbols writes the block symbol, its time unit and, when set,
 * its data type symbol on stacked lines. In simulation or monitor mode,
 * DrawFunctionBlockSpecificIformation adds red value lines under the block: a current value, then
 * lines for the secondary operands, each drawn through DrawStringOnDecimalOrHexadecimalMode. The
 * class declares its own FunctionBlock property, and each of the TIMCU, TIMD, TIMOD, TIMOU and
 * TIMU views sets it to its block after the base constructor runs.
 */
namespace FBDScreenManager.Timers.DelayTimers
{
    using FBCommonInterfaces;
    using FBD.CommonEnumerations;
    using FBDDataClasses.Timers.DelayTimers;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using static WindLDR.Globals.Objects.GlobalObjects;
    using WindLDR.Globals.WindLDROptions;

    public class OFFDelayCountUpView : FunctionalBlockView
    {
        /**
        * The function block.
        */
        private IFunctionBlock functionBlock;
        /**
        * The default constructor.
        * 
        * @param    offdelayCountUpTimer    OFF-Delay (count-up) Timer function block.
        */
        public OFFDelayCountUpView(FBDelayTimers offdelayCountUpTimer)
            : base(offdelayCountUpTimer)
        {
            this.functionBlock = offdelayCountUpTimer;
        }
        /**
* <summary>Drawing function block symbols</summary>
* <returns>Void</returns>
*/
        public override void DrawBlockSymbols(FBDGraphicsSettings gs)
        {
            Rectangle MyRect = FunctionBlock.BlockRectangle;

            MyRect.Height = MyRect.Height / 2;
            // Widening by 2 on each side gives the centred symbol 4 extra units of room.
            MyRect.X = MyRect.X - 2;
            MyRect.Width = MyRect.Width + 4;
            Font MyFont = new Font("Calibri", 5.8f * gs.Graphics.PageScale, FontStyle.Regular);
            StringFormat MyFormat = FBDGraphicsSettings.Settings.GetStringFormat();
            gs.Graphics.DrawString(FunctionBlock.BlockSymbol, MyFont, gs.NormalTextColorBrush, MyRect, MyFormat);
            // The cast relies on the block being an FBDelayTimers, as every constructor in this
            // file passes one.
            string timeinfo = (FunctionBlock as FBDelayTimers).GetTimeUnitInfo();
            // Each further line moves the half-height rectangle 10 units down: symbol, then time
            // unit, then data type symbol.
            MyRect.Offset(0, 10);
            gs.Graphics.DrawString(timeinfo, MyFont, gs.NormalTextColorBrush, MyRect, MyFormat);
            if (FunctionBlock.DataType != EnumDataTypes.NoDataType)
            {
                MyRect.Offset(0, 10);
                gs.Graphics.DrawString(FunctionBlock.GetDataTypeSymbol(), MyFont, gs.NormalTextColorBrush, MyRect, MyFormat);
            }
            MyFont.Dispose();
        }
        /**
        * <summary>Drawing function block special Iformation</summary>
        * <returns>Void</returns>
        */
        public override void DrawFunctionBlockSpecificIformation(FBDGraphicsSettings gs)
        {
            // start is the CurrentValue index of the value just drawn. Index 1 comes first, and
            // each later line is drawn after start is advanced.
            int start = 1;
            // These labels are used only for TIMU and are read by position: on-delay current,
            // on-delay preset, off-delay current, off-delay preset.
            List<string> operatorValues = new List<string>
            {
                XMLResourceManager.Default.GetMLString("PULSE_ON_DELAY_CURRENT") + ": ",
                XMLResourceManager.Default.GetMLString("PULSE_ON_DELAY_PRESET") + ": ",
                XMLResourceManager.Default.GetMLString("PULSE_OFF_DELAY_CURRENT") + ": ",
                XMLResourceManager.Default.GetMLString("PULSE_OFF_DELAY_PRESET") + ": "
            };

            string showCurrent = XMLResourceManager.Default.GetMLString("PULSE_CURRENT");
            string showPreset = XMLResourceManager.Default.GetMLString("PULSE_PRESET");

            FBType FBType = FunctionBlock.FunctionBlockType;
            // Only these five timer types get value lines; any other block type draws nothing
            // here.
            if (FBType == FBType.TIMD ||
                FBType == FBType.TIMU || FBType == FBType.TIMOD || FBType == FBType.TIMOU || FBType == FBType.TIMCU)
            {
                if (gs.EditMode == EnumEditorMode.Simulation
                    || gs.EditMode == EnumEditorMode.Monitor)
                {
                    Rectangle MyRect1 = FunctionBlock.BlockRectangle;

                    MyRect1.Height = MyRect1.Height / 2;
                    Font MyFont1 = FBDGraphicsSettings.Settings.FBDFont;
                    MyFont1 = new Font(MyFont1.FontFamily, (MyFont1.Size * WindLDROptionsData.LadderPreferences.ZoomFactor), MyFont1.Unit);
                    StringFormat MyFormat1 = FBDGraphicsSettings.Settings.GetStringFormat();
                    MyFormat1.Alignment = StringAlignment.Near;
                    // The first line, at Y + 45, shows CurrentValue[1]. TIMU labels it with its
                    // on-delay current label, and the other types use the generic current label.
                    if (FunctionBlock.FunctionBlockType.Equals(FBType.TIMU))
                    {
                        if (IsOperandValuesInDec)
                        {
                            gs.Graphics.DrawString(operatorValues.ElementAt(start - 1) + FunctionBlock.CurrentValue[start].ToString(), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45, MyFormat1);
                        }
                        else
                        {
                            gs.Graphics.DrawString(operatorValues.ElementAt(start - 1) 
                                + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[start], "X4"), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45, MyFormat1);
                        }

                    }
                    else
                    {
                        if (IsOperandValuesInDec)
                        {
                            gs.Graphics.DrawString(showCurrent + ": " + FunctionBlock.CurrentValue[start].ToString(), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45, MyFormat1);
                        }
                        else
                        {
                            gs.Graphics.DrawString(showCurrent + ": " + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[start], "X4")
                            , MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45, MyFormat1);
                        }
                    }

                    // Non-TIMU types label every later line with the preset label; TIMU swaps in
                    // its own labels inside the loop.
                    string secOperands = showPreset + ": ";
                    int updateYaxis = 45 + start * 10;
                    // For non-TIMU blocks each secondary operand adds one line; with two operands,
                    // CurrentValue[2] is drawn at Y + 55 and CurrentValue[3] at Y + 65.
                    foreach (var operand in FunctionBlock.ListOfSecondryOperands)
                    {
                        // TIMU trace with two secondary operands: the first pass (start 1) skips
                        // this branch and draws the on-delay preset, CurrentValue[2], at Y + 55.
                        // The second pass (start 2) draws the off-delay current, CurrentValue[3],
                        // at Y + 65 here, then the off-delay preset, CurrentValue[4], at Y + 75
                        // below. The labels are indexed by start, so this layout fits at most two
                        // secondary operands.
                        if (FunctionBlock.FunctionBlockType.Equals(FBType.TIMU) && start > 1)
                        {
                            updateYaxis = 45 + start * 10;
                            if (FunctionBlock.FunctionBlockType.Equals(FBType.TIMU))
                            {
                                secOperands = operatorValues.ElementAt(start);
                            }
                            start += 1;
                            // MyRect1 stays unchanged, because the helper returns the rectangle it
                            // was given.
                            MyRect1 = DrawStringOnDecimalOrHexadecimalMode(gs, start, MyRect1, MyFont1, MyFormat1, secOperands, updateYaxis);
                        }
                        updateYaxis = 45 + start * 10;
                        if (FunctionBlock.FunctionBlockType.Equals(FBType.TIMU))
                        {
                            secOperands = operatorValues.ElementAt(start);
                        }
                        start += 1;
                        MyRect1 = DrawStringOnDecimalOrHexadecimalMode(gs, start, MyRect1, MyFont1, MyFormat1, secOperands, updateYaxis);
                    }
                    MyFont1.Dispose();
                }
            }
        }

        private Rectangle DrawStringOnDecimalOrHexadecimalMode(FBDGraphicsSettings gs,int index, Rectangle rect, Font font, StringFormat format, string showString, int updateYaxis)
        {
            if (IsOperandValuesInDec)
            {
                gs.Graphics.DrawString(showString + FunctionBlock.CurrentValue[index].ToString(), font, Brushes.Red, rect.X + 30, rect.Y + updateYaxis, format);
            }
            else
            {
                gs.Graphics.DrawString(showString + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[index], "X4"), font, Brushes.Red, rect.X + 30, rect.Y + updateYaxis, format);
            }
            return rect;
        }

        /// <summary>
        /// Hides the FunctionBlock member that the other views inherit. The constructor sets it,
        /// and each subclass sets it again to the same block.
        /// </summary>
        public IFunctionBlock FunctionBlock
        {
            set { this.functionBlock = value; }
            get { return this.functionBlock; }
        }
    }
    /// <summary>
    /// TIMCU timer view; its constructor reassigns FunctionBlock to the block the base constructor
    /// already stored.
    /// </summary>
    public class TIMCUView : OFFDelayCountUpView
    {
        public TIMCUView(FBTIMCU TIMCUdelayTimer) : base(TIMCUdelayTimer)
        {
            this.FunctionBlock = TIMCUdelayTimer;
        }
    }
    /// <summary>
    /// TIMD timer view; it sets FunctionBlock to the same block after the base constructor.
    /// </summary>
    public class TIMDView : OFFDelayCountUpView
    {
        public TIMDView(FBTIMD TIMDdelayTimer) : base(TIMDdelayTimer)
        {
            this.FunctionBlock = TIMDdelayTimer;
        }
    }
    /// <summary>
    /// TIMOD timer view; it sets FunctionBlock to the same block after the base constructor.
    /// </summary>
    public class TIMODView : OFFDelayCountUpView
    {
        public TIMODView(FBTIMOD TIMODdelayTimer) : base(TIMODdelayTimer)
        {
            this.FunctionBlock = TIMODdelayTimer;
        }
    }
    /// <summary>
    /// TIMOU timer view; it sets FunctionBlock to the same block after the base constructor.
    /// </summary>
    public class TIMOUView : OFFDelayCountUpView
    {
        public TIMOUView(FBTIMOU TIMOUdelayTimer) : base(TIMOUdelayTimer)
        {
            this.FunctionBlock = TIMOUdelayTimer;
        }
    }
    /// <summary>
    /// TIMU timer view, which gets the four-label layout traced in the loop above; it also resets
    /// FunctionBlock to its block.
    /// </summary>
    public class TIMUView : OFFDelayCountUpView
    {
        public TIMUView(FBTIMU TIMUdelayTimer) : base(TIMUdelayTimer)
        {
            this.FunctionBlock = TIMUdelayTimer;
        }
    }
}
