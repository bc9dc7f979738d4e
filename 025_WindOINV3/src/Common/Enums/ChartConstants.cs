/*
 * Compile-time integer constants for chart layout. Spacing, clearance and label offset are typed
 * int. Tick counts and lengths, the character cell size, the tick offset and a pen style array
 * size are typed Int64.
 */
using System;
namespace WindOINV3.Common.Enums
{
    public class ChartConstants
    {
        public const int MIN_DIST_BETWN_CHANNELS = 10 ;
        public const int TOP_BOTTOM_CLEARANCE = 10   ;
        public const int SIDE_CLEARANCE = 10  ;
        public const Int64 HEIGHT_TICK_NO = 8 ;
        public const Int64 WIDTH_TICK_NO = 8  ;
        public const Int64 LENGTH_MAJOR_TICK = 10  ;
        public const Int64 LENGTH_MINOR_TICK = 5  ;
        public const Int64 HEIGHT_OF_CHAR = 16 ;
        public const Int64 WIDTH_OF_CHAR = 8 ; 
        public const Int64 OFFSET_FOR_TICK = 20 ;
        public const int OFFSET_FOR_LABEL = 18 ;
        public const Int64 PEN_STYLE_ARR_SIZE = 7 ;	
    }
}
