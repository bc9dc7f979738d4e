/*
 * Writes and sizes an alarm log part's primary data range in its 1.1.2 layout, held in
 * primary1V0112. WritePrimaryDataRange1Struct emits the struct's fields in declaration order, with
 * the 25-entry colour/flash table written as four bytes per entry between Dummy4 and FocusType.
 * GetPrimayDataRange1 returns the byte count of the same sequence, using SizeofColorFlash for the
 * table, so the writer and the size method have to change together. The constructor takes the
 * current shared version number and fills the struct with its defaults.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class AlarmLogDisplaySOBaseV0112 : AlarmLogDisplaySOBaseV180
    {

        #region Properties
        #endregion Properties

        #region Protected fields

        // 1.1.2
        protected PRIMARY_DATA_RANGE1_STRUCT_V0112 primary1V0112;

        #endregion Protected fields

        #region Constructors
        public AlarmLogDisplaySOBaseV0112()
        {
            // Sets the inherited oldVersionNo to the shared version number current when this
            // object is built.
            oldVersionNo = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.VersionNo;
            // The bool constructor is needed here. Left as default, colorFlashLst would be null,
            // and both the write loop and SizeofColorFlash would throw.
            primary1V0112 = new PRIMARY_DATA_RANGE1_STRUCT_V0112(true);
        }
        #endregion Constructors

        #region Public methods
        #endregion Public methods



        #region Protected methods
        //1.1.2
        protected override void WritePrimaryDataRange1Struct(ref BinaryWriterEx bw)
        {
            // This order is the 1.1.2 on-disk layout and must match the field list in
            // GetPrimayDataRange1.
            bw.WriteByte(primary1V0112.Dummy1);
            bw.WriteByte(primary1V0112.Dummy2);
            bw.WriteByte(primary1V0112.Dummy3);
            bw.WriteByte(primary1V0112.LayerFlg);
            bw.WriteShort(primary1V0112.ComplexID);
            bw.WriteShort(primary1V0112.LineHeightOfList);
            bw.WriteByte(primary1V0112.Option);
            bw.WriteByte(primary1V0112.TitleTextColor1);
            bw.WriteByte(primary1V0112.ShowLevel);
            bw.WriteByte(primary1V0112.Dummy4);
            
            // The loop runs to the array's own length (25 after construction). Each entry gives
            // textColor, backColor, flash and dummy in that order.
            for (int i = 0; i < primary1V0112.colorFlashLst.Length; i++)
            {
                bw.WriteByte(primary1V0112.colorFlashLst[i].textColor);
                bw.WriteByte(primary1V0112.colorFlashLst[i].backColor);
                bw.WriteByte(primary1V0112.colorFlashLst[i].flash);
                bw.WriteByte(primary1V0112.colorFlashLst[i].dummy);
            }
            bw.WriteByte(primary1V0112.FocusType);
            bw.WriteByte(primary1V0112.Dummy5);
            bw.WriteByte(primary1V0112.PlateColor1);
            bw.WriteByte(primary1V0112.LineColor2);
            bw.WriteShort(primary1V0112.Point1X);
            bw.WriteShort(primary1V0112.Point1Y);
            bw.WriteShort(primary1V0112.Point2X);
            bw.WriteShort(primary1V0112.Point2Y);
        }

        //1.1.2
        protected override int GetPrimayDataRange1()
        {
            // With 1 byte per byte field and 2 per short, the fields add up to 4 + 4 + 4 bytes up
            // to Dummy4, then the table, then 4 + 8 bytes. With a 100-byte table the total is 124.
            return Marshal.SizeOf(primary1V0112.Dummy1) +
                Marshal.SizeOf(primary1V0112.Dummy2) +
                Marshal.SizeOf(primary1V0112.Dummy3) +
                Marshal.SizeOf(primary1V0112.LayerFlg) +
                Marshal.SizeOf(primary1V0112.ComplexID) +
                Marshal.SizeOf(primary1V0112.LineHeightOfList) +
                Marshal.SizeOf(primary1V0112.Option) +
                Marshal.SizeOf(primary1V0112.TitleTextColor1) +
                Marshal.SizeOf(primary1V0112.ShowLevel) +
                Marshal.SizeOf(primary1V0112.Dummy4) +
                SizeofColorFlash() +
                Marshal.SizeOf(primary1V0112.FocusType) +
                Marshal.SizeOf(primary1V0112.Dummy5) +
                Marshal.SizeOf(primary1V0112.PlateColor1) +
                Marshal.SizeOf(primary1V0112.LineColor2) +
                Marshal.SizeOf(primary1V0112.Point1X) +
                Marshal.SizeOf(primary1V0112.Point1Y) +
                Marshal.SizeOf(primary1V0112.Point2X) +
                Marshal.SizeOf(primary1V0112.Point2Y);
        }

        /// <summary>
        /// Sizes entry 0 and multiplies by the entry count, so every entry is taken to be the same
        /// size and an empty array would throw on the index. With one byte per member, as the
        /// WriteByte calls suggest, this gives 4 × 25 = 100 bytes.
        /// </summary>
        protected virtual int SizeofColorFlash()
        {
            return    (Marshal.SizeOf(primary1V0112.colorFlashLst[0].textColor) +
                Marshal.SizeOf(primary1V0112.colorFlashLst[0].backColor) +
                Marshal.SizeOf(primary1V0112.colorFlashLst[0].flash) +
                Marshal.SizeOf(primary1V0112.colorFlashLst[0].dummy))* 
                primary1V0112.colorFlashLst.Length;
        }

       

        #endregion Protected methods

        //1.1.2 Element 
        [StructLayout(LayoutKind.Sequential)]
        public struct PRIMARY_DATA_RANGE1_STRUCT_V0112
        {
            /// byte
            public byte Dummy1;

            /// byte
            public byte Dummy2;

            /// byte
            public byte Dummy3;

            /// byte
            public byte LayerFlg;

            /// WORD->unsigned short
            public short ComplexID;

            /// WORD->unsigned short
            public short LineHeightOfList;

            /// byte
            public byte Option;

            /// byte
            public byte TitleTextColor1;

            /// byte
            public byte ShowLevel;

            /// byte
            public byte Dummy4;

            /// COLOR_FLASH[25]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public AlarmLogDisplaySOBase.COLOR_FLASH_STRUCT[] colorFlashLst;

            /// byte
            public byte FocusType;

            /// byte
            public byte Dummy5;

            /// byte
            public byte PlateColor1;

            /// byte
            public byte LineColor2;

            /// WORD->unsigned short
            public short Point1X;

            /// WORD->unsigned short
            public short Point1Y;

            /// WORD->unsigned short
            public short Point2X;

            /// WORD->unsigned short
            public short Point2Y;

            /// <summary>
            /// The bool argument is not used. This initialiser zeroes every scalar except
            /// PlateColor1 and allocates 25 entries, matching the MarshalAs SizeConst.
            /// </summary>
            public PRIMARY_DATA_RANGE1_STRUCT_V0112(bool dummy)
            {
                Dummy1 = 0;
                Dummy2 = 0;
                Dummy3 = 0;
                LayerFlg = 0;
                ComplexID = 0;
                LineHeightOfList = 0;
                Option = 0;
                TitleTextColor1 = 0;
                ShowLevel = 0;
                Dummy4 = 0;
                colorFlashLst = new AlarmLogDisplaySOBase.COLOR_FLASH_STRUCT[25];
                for (int i = 0; i < colorFlashLst.Length; i++)
                {
                    // Each entry is built with its own bool constructor rather than left as
                    // default.
                    colorFlashLst[i] = new AlarmLogDisplaySOBase.COLOR_FLASH_STRUCT(true);
                }
                FocusType = 0;
                Dummy5 = 0;
                // PlateColor1 is the only scalar field given a non-zero default.
                PlateColor1 = 247;
                LineColor2 = 0;
                Point1X = 0;
                Point1Y = 0;
                Point2X = 0;
                Point2Y = 0;
            }
        }
    }
}
