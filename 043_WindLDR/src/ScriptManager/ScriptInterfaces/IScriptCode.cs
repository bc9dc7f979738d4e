namespace ScriptManager.ScriptInterfaces
{
    /// <summary>
    /// Shown implementation shares this object between a script and its clones rather than copying
    /// it.
    /// </summary>
    public interface IScriptCode
    {
        /// <summary>
        /// Mnemonic code
        /// </summary>
        System.Collections.Generic.List<IScriptMnemonic> ScriptMnemonicList { get; set; }

        /// <summary>
        /// Binary code
        /// </summary>
        IScriptBinaryCode ScriptBinaryCode { get; set; }
    }
}
