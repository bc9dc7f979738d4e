namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Operation mode of the RAMP and ZRN blocks; bit 0 of the option byte.
    /// </summary>
    public enum Mode
    {
        SINGAL = 0,
        CONTINUOUS = 1
    }

    /// <summary>
    /// Reversible control of the RAMP block; bit 2 (HALF) or bit 3 (FULL) of the option byte.
    /// </summary>
    public enum IsReversibleControlEnable
    {
        DISABLE = 0,
        HALF = 1,
        FULL = 2
    }

    /// <summary>
    /// Creep mode of the ZRN block; bit 1 of the option byte.
    /// </summary>
    public enum ZRNCreepMode
    {
        TIME = 0,
        PULSE = 1
    }

    /// <summary>
    /// Input connectors of the ZRN block, by connector number.
    /// </summary>
    public enum ZRNConnector
    {
        EXECUTIONINPUT = 0,
        INITIALIZATIONINPUT = 1,
        DECELERATIONINPUT = 2
    }

    /// <summary>
    /// Operation mode flag of the ARAMP status byte.
    /// </summary>
    public enum ARAMPOperationMode
    {
        SingleCycle = 0x01
    }

    /// <summary>
    /// Reversible control flags of the ARAMP status byte.
    /// </summary>
    public enum ARAMPControl
    {
        Reversible = 0x04,
        ReversibleAccDec = 0x08
    }
}
