using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Operator IDs of the pulse output instructions.
    /// </summary>
    public enum PulseInstructionOperation
    {
        Pluse = CoilTypes.PulseOutput,
        PWM = CoilTypes.PulseWidthModulation,
        Ramp = CoilTypes.Ramp,
        ZRN = CoilTypes.ZRN
    }
}
