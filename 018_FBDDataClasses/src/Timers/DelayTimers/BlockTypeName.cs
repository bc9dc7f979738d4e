/*
 * Block type codes for the delay timer blocks, with explicit values that do not follow declaration
 * order.
 */
namespace FBDDataClasses.Timers.DelayTimers
{
    public enum BlockTypeName
    {
        TIMU = 28, TIMD = 13, TIMCU = 15, TIMOU = 29, TIMOD = 14
    };
}
