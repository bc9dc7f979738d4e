/*
 * Holds two static arrays for the script compiler, instruction mnemonics as text and unsigned
 * instruction codes, built once when the class is first used and shared by the whole process. The
 * class has no methods, so any lookup between the two is left to the code that reads them.
 */
using System;
using System.Collections.Generic;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public static class CVirtualMachine
    {
        #region List of Instructions

        /// <summary>
        /// The names are upper case and some contain a space and a slash, as in CMP P/EQ, so a
        /// lookup must compare the whole text.
        /// </summary>
        public static String[] InstructionNames = new String[]{
              "LOD"
			, "STR"
			, "NOT"
			, "ROTLP"
			, "ROTRP"
			, "SHALP"
			, "SHARP"
			, "ANDP"
			, "ORP"
			, "XORP"
			, "ADDP"
			, "SUBP"
			, "MULP"
			, "DIVP"
			, "DIVMP"
			, "CMP P/EQ"
			, "CMP P/HS"
			, "CMP P/GE"
			, "CMP P/HI"
			, "CMP P/GT"
			, "CMP P/EZ"
			, "BF"
			, "BT"
			, "JMP"
			, "LABEL"
			, "END"
			, "REV"
			, "SET"
			, "RST"
			, "BIN2BCD"
			, "BCD2BIN"
			, "MIN"
			, "MAX"
			, "FLOAT2BIN"
			, "BIN2FLOAT"
			, "LODI"
			, "STRI"
			, "OFFSET"
			, "SIN"
			, "COS"
			, "TAN"
			, "ROOT"
			, "EXP"
			, "LOGE"
			, "LOG10"
			, "POW"
			, "ACOS"
			, "ASIN"
			, "ATAN"
			, "RAD"
			, "DEG"
			, "MEMCMP"
			, "MEMCPY"
			,"CNT"
			, "STRCMP"
			, "DEC2ASCII"
			, "LINE"
			, "RECTANGLE"
			, "CIRCLE"
			, "ASCII2DEC"
			, "STRCUT"
			, "STRLEN"
			, "STRCAT"
			, "STRSTR"
			, "LODS"
			, "STRS"
			, "LODSI"
			, "STRSI"
			, "BITS2BITS"
        };

        #endregion

        /// <summary>
        /// The values are not in ascending order (2595 comes before 2594), so a search must scan
        /// the array rather than binary-search it.
        /// </summary>
        public static uint[] InstructionCodes = new uint[]{
				256
			 ,257
			 ,512
			 ,772
			 ,773
			 ,774
			 ,775
			 ,1280
			 ,1281
			 ,1282
			 ,1283
			 ,1284
			 ,1285
			 ,1286
			 ,1287
			 ,1552
			 ,1553
			 ,1554
			 ,1555
			 ,1556
			 ,1557
			 ,1792
			 ,1793
			 ,1794
			 ,2048
			 ,0
			 ,2588
			 ,2589
			 ,2590
			 ,2595
			 ,2594
			 ,2597
			 ,2596
			 ,2598
			 ,2599
			 ,258
			 ,259
			 ,260
			 ,2586
			 ,2585
			 ,2587
			 ,2571
			 ,2566
			 ,2567
			 ,2569
			 ,2570
			 ,2582
			 ,2583
			 ,2584
			 ,2600
			 ,2601
			 ,2608
			 ,2609
             ,261
			 ,65535
			 ,2610
			 ,779
			 ,2820
			 ,2821
			 ,2611
			 ,2612
			 ,2613
			 ,2614
			 ,2615
			 ,262
			 ,263
			 ,264
			 ,265
            };
    }
}
