namespace MonitorSimulationManager.MonitorSimulationManager
{
    /// <summary>
    /// Coil types of instructions that the ladder monitor checks before simulating a rung element.
    /// None of them is a coil type of WindLDR.Globals.Constants.CoilTypes, so the values lie
    /// outside that range.
    /// </summary>
    public enum EnumInstructionType
    {
        TD = 3201,
        TF,
        RET_AUTO,
        FUN_235,
        SystemInstruction,
        MESSAGE,
        SCRIPT,
        COMMENT,
        FUN_125,
        FUN_126,
        PALT,
        PALT_Simulation,
        FUN_142,
        FUN_163,
        FUN_164,
        FUN_168,
        FUN_169,
        FUN_171,
        FUN_172,
        FUN_173,
        FUN_174,
        FUN_175,
        FUN_176,
        FUN_178,
        FUN_188,
        FUN_189,
        XWRT,
        XDRV,
        CJ,
        PG,
        TMH,
        TMS
    }
}
