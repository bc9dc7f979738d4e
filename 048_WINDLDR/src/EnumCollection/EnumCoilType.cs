using WindLDR.Globals.Constants;

namespace EnumCollection
{
    /// <summary>
    /// Instruction codes the main form and controller test by name; the codes are those of CoilTypes
    /// where it holds them.
    /// </summary>
    public enum EnumCoilType
    {
        PID = CoilTypes.PID,
        PIDA = CoilTypes.PIDA,
        PIDD = CoilTypes.PIDD,
        TimeProportionalOuput = 1464,
        MassFlowCompensator = 1465,
        RCoilType = 1466,
        KD3IT0CoilType = 1467,
        KD3IT1CoilType = 1468
    }
}
