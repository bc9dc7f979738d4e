/*
 * Operand labels kept as const strings, so each use compiles the literal text into its own code.
 */
namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Operand prompts.
    /// </summary>
    public static class PromptText
    {
        public const string S1 = "S1";
        public const string S2 = "S2";
        public const string D1 = "D1";
        public const string D2 = "D2";
    }
}
