/*
 * Adds live counter data under an up/down counter block while the editor is simulating or
 * monitoring. It draws four red lines (current, initial value, ON threshold and OFF threshold),
 * each taken from a fixed slot of the block's current values. The lines appear in decimal or hex
 * depending on the global display setting, and the hex width depends on the block's data type.
 */
namespace FBDScreenManager.Counters
{
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
    using FBDDataClasses.Counters;
    using System;
    using System.Drawing;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using static WindLDR.Globals.Objects.GlobalObjects;
    using WindLDR.Globals.WindLDROptions;

    public class UpDownCounterView : FunctionalBlockView
    {
        /**
        * The default constructor.
        * 
        * @param    counter    Counter function block.
        */
        public UpDownCounterView(UpDownCounter counter) : base(counter)
        {
        }

        /**
        * <summary>Drawing function block special Iformation</summary>
        * <returns>Void</returns>
        */
        public override void DrawFunctionBlockSpecificIformation(FBDGraphicsSettings gs)
        {
            // In any other mode, edit included, nothing is drawn and no font is allocated.
            if (gs.EditMode == EnumEditorMode.Simulation
                || gs.EditMode == EnumEditorMode.Monitor)
            {
                Rectangle MyRect1 = FunctionBlock.BlockRectangle;

                // Only the rectangle's X and Y are used below, so halving its height does not move
                // the text.
                MyRect1.Height = MyRect1.Height / 2;
                Font MyFont1 = FBDGraphicsSettings.Settings.FBDFont;
                MyFont1 = new Font(MyFont1.FontFamily, (MyFont1.Size * WindLDROptionsData.LadderPreferences.ZoomFactor), MyFont1.Unit);
                StringFormat MyFormat1 = FBDGraphicsSettings.Settings.GetStringFormat();
                // Near alignment makes each drawing point the left end of its line.
                MyFormat1.Alignment = StringAlignment.Near;

                // Each label is looked up by key in the multilingual resource table. The Current
                // label carries its own trailing space, while the other three get a colon
                // appended.
                string Current = XMLResourceManager.Default.GetMLString("CURRENT_0", "Current: ");
                string ONThreshold = XMLResourceManager.Default.GetMLString("ON_THRESHOLD_0", "ON Threshold") + ":";
                string OFFThreshold = XMLResourceManager.Default.GetMLString("OFF_THRESHOLD_0", "OFF Threshold") + ":";
                string InitialValue = XMLResourceManager.Default.GetMLString("INITIAL_VALUE_0", "Initial Value") + ":";

                // Decimal output uses each stored value's plain ToString, with no signed 16-bit
                // cast as in the analog views.
                if (IsOperandValuesInDec)
                {
                    // Lines start 30 units right of the block's left edge and 45 below its top, 10
                    // units apart: slot 5 at +45, slot 2 at +55, slot 3 at +65 and slot 4 at +75.
                    // The display order therefore differs from the slot order.
                    gs.Graphics.DrawString(Current + FunctionBlock.CurrentValue[5].ToString(), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45, MyFormat1);
                    gs.Graphics.DrawString(InitialValue + FunctionBlock.CurrentValue[2].ToString(), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45 + 10, MyFormat1);
                    gs.Graphics.DrawString(ONThreshold + FunctionBlock.CurrentValue[3].ToString(), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45 + 20, MyFormat1);
                    gs.Graphics.DrawString(OFFThreshold + FunctionBlock.CurrentValue[4].ToString(), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45 + 30, MyFormat1);
                }
                else
                {
                    // Integer blocks use the X4 hex format; every other data type uses X8.
                    if(FunctionBlock.DataType == EnumDataTypes.Integer)

                    { 
                        gs.Graphics.DrawString(Current + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[5],
                            "X4"), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45, MyFormat1);

                        gs.Graphics.DrawString(InitialValue + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[2],
                            "X4"), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45 + 10, MyFormat1);

                        gs.Graphics.DrawString(ONThreshold + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[3],
                            "X4"), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45 + 20, MyFormat1);

                        gs.Graphics.DrawString(OFFThreshold + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[4],
                            "X4"), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45 + 30, MyFormat1);
                    }
                    else 
                    {
                        gs.Graphics.DrawString(Current + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[5],
                            "X8"), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45, MyFormat1);

                        gs.Graphics.DrawString(InitialValue + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[2],
                            "X8"), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45 + 10, MyFormat1);

                        gs.Graphics.DrawString(ONThreshold + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[3],
                            "X8"), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45 + 20, MyFormat1);

                        gs.Graphics.DrawString(OFFThreshold + GlobalFunctions.ConvertUIntToHex(FunctionBlock.CurrentValue[4],
                               "X8"), MyFont1, Brushes.Red, MyRect1.X + 30, MyRect1.Y + 45 + 30, MyFormat1);
                    }
                }

                // The zoomed font is a fresh object created above, so it is released once the four
                // lines are drawn.
                MyFont1.Dispose();
            }
        }
    }
}
