/*
 * Simulates a weekly timer block by reusing the ladder weekly timer simulator. During construction
 * it builds a mnemonic list laid out like a ladder WEEK instruction, with the command first and
 * then operand-only entries and the timer configuration's parameters. It turns the operands of
 * that list into a Parameter for a SimWeeklyTimer. Each Execute loads the block's first input into
 * the calculation register and runs that simulator.
 */
using System;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;
using MonitorSimulationManager.Simulation.Instructions.AdvancedInstructions.WeeklyTimer;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using FBCommonInterfaces;
using System.Drawing;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.WeekProgrammer
{
    public class SimWEEKFunctionBlock : InstructionImpl
    {
        #region Private Members
        /// <summary>
        /// Mnemonic list assembled once in the constructor; it only feeds CreateWeeklyTimer.
        /// </summary>
        IMnemonicList WeekMnemonicList = new MnemonicList();
        Parameter WeekParameter;
        SimWeeklyTimer WeekSimulator;
        WeeklyTimerConfiguration weeklyTimerConfiguration;
        #endregion

        #region Constructor
        public SimWEEKFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
            // This runs after functionBlock is assigned, because the setup reads the block's
            // configuration, operands and connectors.
            SetupLadderWeekSimulator();
        }
        #endregion

        #region  Private Methods
        /// Execute the block execution
        public override void Execute(SimPLC simPLC)
        {

            bool result = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            // The input state is loaded with LOD before the simulator runs, the way a ladder WEEK
            // instruction receives its input condition.
            simPLC.GetCalcRegister().LOD(result);
            WeekSimulator.Execute(simPLC);

        }

        /// <summary>
        /// Initialize week simulator
        /// </summary>
        private void SetupLadderWeekSimulator()
        {
            //create the weekly timer instance
            WeeklyTimer weeklyTimer = new WeeklyTimer(new Point());
            // The "as" cast yields null for any other configuration type, and the next check would
            // then throw a NullReferenceException.
            weeklyTimerConfiguration = functionBlock.GetFBElementConfiguration() as WeeklyTimerConfiguration;

            string dataRegisterAddress = string.Empty;
            string dataRegisterResult = string.Empty;

            if (weeklyTimerConfiguration.IsDataRegisterCheck)
            {
                dataRegisterAddress = GetOperandStruct(functionBlock, 0).AllocationNumber;
                // The result operand is named after the block wired to input connector one, built
                // from its symbol and number. This requires that connector to have at least one
                // wire.
                dataRegisterResult = functionBlock.InputConnectors[1].ConnectedWireList[0].SourceConnector.FunctionBlock.BlockSymbol +
                 functionBlock.InputConnectors[1].ConnectedWireList[0].SourceConnector.FunctionBlock.BlockNumber.ToString();
            }
            else
            {
                // A dash stands in for each operand when the data register option is off, so the
                // list keeps the same number of entries.
                dataRegisterAddress = "-";
                dataRegisterResult = "-";
            }

            // Result bit operand built from the letter B and this block's number.
            String resultBit = "B" + functionBlock.BlockNumber.ToString();

            // The WEEK command entry comes first at index 0, and every following entry has an
            // empty command, which is how CreateWeeklyTimer finds the operands.
            WeekMnemonicList.AddMnemonic(new Mnemonic(new Point(), "WEEK"));
            WeekMnemonicList.AddMnemonic(new Mnemonic(new Point(), string.Empty, dataRegisterAddress));
            WeekMnemonicList.AddMnemonic(new Mnemonic(new Point(), string.Empty, dataRegisterResult));
            WeekMnemonicList.AddMnemonic(new Mnemonic(new Point(), string.Empty, resultBit));
            WeekMnemonicList.AddMnemonic(new Mnemonic(new Point(), string.Empty, weeklyTimerConfiguration.NumberOfParameterTabs.ToString()));

            // The configuration's parameter mnemonics are appended after the four operands, before
            // the Parameter is built from the list.
            weeklyTimer.AppendWeekParameterMnemonic(WeekMnemonicList, weeklyTimerConfiguration);

            WeekParameter = CreateWeeklyTimer(WeekMnemonicList, 0);
            WeekSimulator = new SimWeeklyTimer(WeekParameter);
        }


      private Parameter CreateWeeklyTimer(IMnemonicList mnemonicList, int index)
        {
           
      Parameter parameter = new Parameter();
      parameter.CoilType = (int)EnumInstructions.WEEK;
      int count = 0;
      // Counts the consecutive entries after the command at index whose command is empty, stopping
      // at the first entry with a command or at the end of the list. The upper bound is read once
      // into i.
      for (int i = mnemonicList.GetMnemonicCount(); (((index + 1) + count) < i); count++)
      {
        if (!mnemonicList.GetMnemonic((index + 1) + count).MnemonicCommand.Equals(string.Empty))
        {
          break;
        }

      }

      // Each counted entry's operand becomes a MonitorOperand, in list order, so the Parameter's
      // operands match the mnemonic layout.
      for (int j = 0; j < count; j++)
      {
        string MoniorOperand = mnemonicList.GetMnemonic((index + 1) + j).Operand;
        parameter.Add(new MonitorOperand(MoniorOperand));
      }
      return parameter;
    }

        #endregion

    }
}
