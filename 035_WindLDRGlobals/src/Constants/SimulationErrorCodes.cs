/*
 * Numeric codes for errors raised during simulation; the number in each name equals its value. The
 * codes are not unique: 9 stands for both WKTIM and WKCMP, and 32 for both OUT_OF_RANGE and
 * HMS_INVALID, so a value cannot be mapped back to a single name. 11, 24, 36 to 41 and 44 have no
 * name.
 */
namespace WindLDR.Globals.Constants
{
    public class SimulationErrorCodes
    {
        public const int ERROR_01_OPERAND_NOT_EXIST = 1;

        public const int ERROR_02_MUL = 2;

        public const int ERROR_03_DIV = 3;

        public const int ERROR_04_BCDLS_S1 = 4;

        public const int ERROR_05_HTOB = 5;

        public const int ERROR_06_BTOH = 6;

        public const int ERROR_07_HTOA_BTOA = 7;

        public const int ERROR_08_ATOH_NOT_ASCII = 8;

        public const int ERROR_09_WKTIM = 9;
		/// <summary>
		/// Shares 9 with the line above.
		/// </summary>
		public const int ERROR_09_WKCMP = 9;

        public const int ERROR_10_WKTBL = 10;

        public const int ERROR_12_XY_TABLE_NG = 12;

        public const int ERROR_13_XY_RANGE_OVER = 13;

        public const int ERROR_14_LABEL_NOT_EXIST = 14;

        public const int ERROR_15_TXDRXD_MODE_ERR = 15;

        public const int ERROR_16_PID = 16;

        public const int ERROR_17_WRITE_TC_SETTING = 17;

        public const int ERROR_18_INTERRUPT = 18;

        public const int ERROR_19_NON_AVAILABLE_INST = 19;

        public const int ERROR_20_PULS = 20;

        public const int ERROR_21_DECO = 21;

        public const int ERROR_22_BCNT = 22;

        public const int ERROR_23_ICMP = 23;

        public const int ERROR_25_BCDLS_S2 = 25;

        public const int ERROR_26_EI_DI = 26;

        public const int ERROR_27_DUAL_TIM_DESTROY_WORK = 27;

        public const int ERROR_28_FLOAT_ARGUMENTS_INVALID = 28;

        public const int ERROR_29_FLOAT_RESULT_INVALID = 29;

        public const int ERROR_30_SFTL_RANGE_ERR = 30;

        public const int ERROR_31_FIFOF = 31;

        public const int ERROR_32_OUT_OF_RANGE = 32;

        /// <summary>
        /// 34 is declared before 33. Order has no effect here because every value is explicit.
        /// </summary>
        public const int ERROR_34_NDSRC = 34;
        public const int ERROR_33_RNDM = 33;
        public const int ERROR_42_SCRIPT = 42;

        public const int ERROR_43_RCMP = 43;

        public const int ERROR_45_RPULS = 45;
		/// <summary>
		/// Shares 32 with ERROR_32_OUT_OF_RANGE.
		/// </summary>
		public const int ERROR_32_HMS_INVALID = 32;
        public const int ERROR_35_SUM_INVALID = 35;
    }
}
