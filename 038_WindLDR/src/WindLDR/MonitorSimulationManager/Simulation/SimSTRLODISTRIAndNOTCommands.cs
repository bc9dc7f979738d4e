/*
 * Simulator commands for STR, LODI, STRI and NOT, each built on SimScriptCommand with an operand
 * and a data type. STR keeps the following command and its operand. LODI and STRI keep a script
 * mnemonic list and this command's index in it. Of these classes, only NOT overrides Execute: it
 * works directly on the simulator's script stack.
 */
using System;
using System.Collections.Generic;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.MessageHandler;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using ScriptManager.ScriptInterfaces;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Simulator support for STR command
    /// </summary>
    class SimSTRCommand : SimScriptCommand
    {
        private int NextCommand;
        private string NextOperand = String.Empty;

        public SimSTRCommand(string operand, int nextCommand, string nextOperand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
            NextCommand = nextCommand;
            NextOperand = nextOperand;
        }
    }

    /// <summary>
    /// Simulator support for LODI command
    /// </summary>
    class SimLODICommand : SimScriptCommand
    {
        private int IndexOfMnemonicList;
        private List<IScriptMnemonic> ScriptMnemonicList = new List<IScriptMnemonic>();
        private TagValidator tagValidator = TagValidator.Instance;
        public SimLODICommand(string operand, List<IScriptMnemonic> scriptMnemonicList, EnumDataTypes dataType, int indexOfMnemonicList)
            : base(operand, dataType)
        {
            // The caller's list is kept by reference, so it replaces the empty list from the field
            // initializer.
            ScriptMnemonicList = scriptMnemonicList;
            IndexOfMnemonicList = indexOfMnemonicList;
        }
    }

    /// <summary>
    /// Simulator support for STRI command
    /// </summary>
    class SimSTRICommand : SimScriptCommand
    {
        private int IndexOfMnemonicList;
        private List<IScriptMnemonic> ScriptMnemonicList = new List<IScriptMnemonic>();
        private TagValidator tagValidator = TagValidator.Instance;
        public SimSTRICommand(string operand, List<IScriptMnemonic> scriptMnemonicList, EnumDataTypes dataType, int indexOfMnemonicList)
            : base(operand, dataType)
        {
            // The caller's list is kept by reference, as in SimLODICommand.
            ScriptMnemonicList = scriptMnemonicList;
            IndexOfMnemonicList = indexOfMnemonicList;
        }
    }

    /// <summary>
    /// Simulator support fot NOT command
    /// </summary>
    class SimNOTCommand : SimScriptCommand
    {
        public SimNOTCommand(string operand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
        }

        public override int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            // The popped value's 64 bits are all inverted, for example 0 becomes -1 and 5 becomes
            // -6. Pushing the result back leaves the stack depth unchanged.
            long value = ~PopFromScriptStack(simulatorPLC);
            PushToScriptStack(simulatorPLC, value);
            return 0;
        }
    }
}
