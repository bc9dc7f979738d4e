/*
 * Keeps per-type running numbers for screen parts as public int fields that start at 0 and are
 * changed directly by callers. The only behaviour is GetFirstOrNextGroupName. It turns
 * FirstOrNextGroupNumber into a group name and advances it, so each call returns a new name as
 * long as nothing else writes that field.
 */
namespace WindOINV3.Common
{
    /// <summary>
    /// 专门用于记录组件数和新建到第几号数推算的类
    /// </summary>
    public class ScreenCountManager
    {
        #region 组件数
        //记录组件数
        public int PilotLampSerialNo;
        /// <summary>
        /// These SerialNo fields are storage only; nothing in this class increments or resets them.
        /// </summary>
        public int BarGraphSerialNo;
        public int PictureDisplaySerialNo;
        public int CalendarSerialNo;
        public int NumericalDisplaySerialNo;
        public int NumericalInputSerialNo;
        public int PieChartSerialNo;
        public int MeterSerialNo;
        public int PotentiometerSerialNo;
        public int SelecterSwitchSerialNo;
        public int TrendChartSerialNo;
        public int CharacterInputSerialNo;
        public int MessageSwitchingDisplaySerialNo;
        public int AlarmListDisplaySerialNo;
        public int DataLogDisplaySerialNo;
        public int MessageDisplaySerialNo;
        public int AlarmLogDisplaySerialNo;
        public int MultistateLampSerialNo;
        public int VideoDisplaySerialNo;
        public int QRCodeDisplaySerialNo;
        public int ChangeScreenCommandSerialNo;
        public int WriteCommandSerialNo;
        public int MoveCommandSerialNo;
        public int ScriptSerialNo;
        public int ArithematicCalCommandSerialNo;
        public int LogicalCalCommandSerialNo;
        public int TimerSerialNo;
        public int OpenScreenCommandSerialNo;
        public int CloseScreenCommandSerialNo;
        public int PrintOutCommandSerialNo;
        public int PartsGroupDataSerialNo;

        #endregion


        #region 各组件的个数
        /// <summary>
        /// The Counter fields are separate from the SerialNo fields above, even for the same kind
        /// of part (NumericalInputSerialNo and NumericalInputCounter, for example), so updating one
        /// does not change the other.
        /// </summary>
        public int ButtonCounter;
        public int Contact12Counter;
        /// <summary>
        /// Shared with GetFirstOrNextGroupName, which reads and increments it. Writing it directly
        /// changes the next generated name and can repeat earlier ones.
        /// </summary>
        public int FirstOrNextGroupNumber;
        public int BitButtonCounter;
        public int BitWriteCommandCounter;
        public int NumericalInputCounter;
        public int BarChartCounter;
        public int DataLogDisplayCounter;
        public int AlarmListDisplayCounter;
        public int AlarmLogDisplayCounter;
        public int VideoDisplayCounter;
        public int CalendarCounter;
        public int CharacterInputCounter;
        public int QRCodeDisplayCounter;

        public int GotoScreenButtonCounter;
        public int GotoScreenCommandCounter;

        public int KeyButtonCounter;
        public int LineChartCounter;
        public int MessageDisplayCounter;
        public int MessageSwitchingDisplayCounter;
        public int MeterCounter;
        public int MultiFunctionButtonCounter;

        public int MultiFunctionCommandCounter;

        public int MultiStateLampCounter;
        public int NumericalDisplayCounter;
        public int PictureDisplayCounter;
        public int PieChartCounter;
        public int PilotLampCounter;
        public int PotentiometerCounter;
        public int PrintButtonCounter;
        public int PrintCommandCounter;
        public int ScriptButtonCounter;
        public int ScriptCommandCounter;
        public int SelectorSwitchCounter;
        public int TimerCounter;
        public int WordButtonCounter;
        public int WordWriteCommandCounter;

        #region 图形部件目前计数用的变量
        /// <summary>
        /// Counters for drawn shapes, text, fill and picture items; like the others, they are plain
        /// storage starting at 0.
        /// </summary>
        public int ArcCounter;
        public int EllipseCounter;
        public int LineCounter;
        public int PieCounter;
        public int PolylineCounter;
        public int PolyonCounter;
        public int RectangleCounter;
        public int TriangleCounter;
        public int DiamondCounter;
        public int PentagonCounter;
        public int HexagonCounter;
        public int OctagonCounter;
        public int FillCounter;
        public int TextCounter;
        public int PictureCounter;
        #endregion

        #endregion

        /// <summary>
        /// 返回组群的名字，并将组群号递增为下一位号。
        /// </summary>
        public string GetFirstOrNextGroupName()
        {
            // The name is built from the current value before the increment, so a fresh instance
            // yields GROUP0, then GROUP1.
            string tmpGroupName = "GROUP" + FirstOrNextGroupNumber.ToString();
            // There is no upper bound; in the default unchecked context the step past int.MaxValue
            // wraps to int.MinValue, giving a negative suffix.
            FirstOrNextGroupNumber++;
            return tmpGroupName;
        }
    }
}
