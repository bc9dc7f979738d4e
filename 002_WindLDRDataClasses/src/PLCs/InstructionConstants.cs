using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Operator IDs of the instructions that a model change converts. The IDs of instructions
    /// that CoilTypes lists are its values; the others are numbered from 2301.
    /// </summary>
    public enum InstructionConstants
    {
        DMPR = 2301,
        DMPW = 2302,
        DMPWC = 2303,
        DTML = CoilTypes.DTML,
        IMOV = CoilTypes.MoveIndirect,
        DMOV = 2304,
        DMOVP = 2305,
        DMOVPC = 2306,
        MOVP = 2307,
        MOVPC = 2308,
        RMOVP = 2309,
        RMOVPC = 2310,
        FMOVPC = 2311,
        RFMOVPC = 2312,
        DSFR = 2313,
        DSFRP = 2314,
        FRR = 2315,
        FRW = 2316,
        FRRC = 2317,
        FRWC = 2318,
        FR_RECV = 2319,
        FR_SEND = 2320,
        FR_RECVS = 2321,
        FR_SENDS = 2322,
        DIFU = 2323,
        TIMPW = 2324,
        TIMPR = 2325,
        DIFUOA = 2326,
        TIMPWOA = 2327,
        TIMPROA = 2328,
        PIDST = CoilTypes.PIDST,
        IOREF = CoilTypes.IOREF,
        CLEAROA = 2329,
        RXD = CoilTypes.RXD,
        TXD = CoilTypes.TXD,
        CWRD1 = 2330,
        PULSE = CoilTypes.PulseOutput
    }
}
