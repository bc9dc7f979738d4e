/*
 * Names three step operands with fixed integer values: Increment 0, Decrement 1 and Current 2.
 */
namespace Data.Core
{
    public enum StepOperand : int
    {
        Increment = 0,
        Decrement = 1,
        Current = 2,
    }
}
