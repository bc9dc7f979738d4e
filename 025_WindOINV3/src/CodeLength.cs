/// <summary>
/// Program steps length
/// </summary>
public enum CodeLength
{
    /// <summary>
    /// Step sizes: a step without an operand takes 4, one with an operand takes 12.
    /// </summary>
    NoOperand = 4,
    UseOperand = 12,
};
