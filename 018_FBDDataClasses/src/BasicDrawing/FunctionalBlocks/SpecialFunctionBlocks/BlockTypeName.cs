/*
 * Block type codes for special function blocks run consecutively from PULS = 31 to ARAMP = 35,
 * while each type's output numbers restart at zero.
 */
namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    public enum BlockTypeName
    {
        PULS = 31, PWM, ZRN, RAMP, ARAMP
    }
    public enum OutputNumberEnum
    {
        PULS1 = 0, PULS2, PULS3, PULS4,
        PWM1 = 0, PWM2, PWM3,PWM4,
        ZRN1 = 0, ZRN2, 
        RAMP1 = 0, RAMP2, 
        ARAMP1 = 0, ARAMP2
    };
}
