using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Operator IDs of the instructions that a model change converts. The IDs of instructions
    /// that CoilTypes lists are its values; the others are numbered from 2301. The FRR and
    /// FR_RECV families are six consecutive IDs each (the last two unnamed), and PULSE is the
    /// first of the four pulse setting macros.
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
        FRR = 2320,
        FRW = 2321,
        FRRC = 2322,
        FRWC = 2323,
        FR_RECV = 2330,
        FR_SEND = 2331,
        FR_RECVS = 2332,
        FR_SENDS = 2333,
        DIFU = 2340,
        TIMPW = 2341,
        TIMPR = 2342,
        DIFUOA = 2343,
        TIMPWOA = 2344,
        TIMPROA = 2345,
        PIDST = CoilTypes.PIDST,
        IOREF = CoilTypes.IOREF,
        CLEAROA = 2346,
        RXD = CoilTypes.RXD,
        TXD = CoilTypes.TXD,
        CWRD1 = 2347,
        PULSE = CoilTypes.PWMST
    }
}
