/*
 * Stores one script instruction as two strings, a command and its operand, both starting empty so
 * readers get non-null text until a setter assigns something else; the class is marked
 * serializable.
 */
using ScriptManager.ScriptInterfaces;

namespace ScriptManager.CommonClasses
{
    [System.Serializable]
    public class ScriptMnemonic : IScriptMnemonic
    {
        string mnemonicCommand;
        string operand = string.Empty;
        public ScriptMnemonic()
        {
            mnemonicCommand = string.Empty;
            operand = string.Empty;
        }
        /// <summary>
        /// Both setters store the value exactly as given, null included.
        /// </summary>
        public string MnemonicCommand
        {
            get
            {
                return mnemonicCommand;
            }

            set
            {
                mnemonicCommand = value;
            }
        }

        public string Operand
        {
            get
            {
                return operand;
            }

            set
            {
                operand = value;
            }
        }
    }
}
