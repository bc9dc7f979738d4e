namespace ScriptManager.ScriptInterfaces
{
    /// <summary>
    /// Each entry pairs one mnemonic command with its operand text.
    /// </summary>
    public interface IScriptMnemonic
    {
        /// <summary>
        /// Mnemonic Command
        /// </summary>
        string MnemonicCommand { get; set; }

        /// <summary>
        /// Mnemonic Operand
        /// </summary>
        string Operand { get; set; }
    }
}
