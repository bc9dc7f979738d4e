namespace WindLDR.MonitorSimulationManager.Simulation
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using CommonInterfaces.RungManagement;
    using Globals.Constants;
    using ScriptManager.Interfaces;
    using DataClasses.Online;
    using Globals.Enums;
    using WindLDR.CommonInterfaces;

    /// <summary>
    /// This is a class to simulate a script.
    /// </summary>
    internal class SimScript : InstructionImpl
    {
        private ILadder ladder;
        private string allocationNumberS1 = string.Empty;
        private string allocationNumberD1 = string.Empty;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public SimScript() 
        {
        }

        public SimScript(Parameter parameter, ILadder ladderData)
            : base(parameter)
        {
            allocationNumberS1 = parameter.GetOperand(0).OperandString;
            allocationNumberD1 = parameter.GetOperand(1).OperandString;
            ladder = ladderData;
        }
        #region Methods

        /// <summary>
        /// Executes a simulation of a script.
        /// It gets a list of script commands. 
        /// After it executes the script, puts a value in an operand "D5" according to the result.
        /// Called by own module.
        /// </summary>
        /// <param name="simulatorPLC">It simulates a state of PLC.</param>
        public override void Execute(SimPLC simulatorPLC)
        {
            // The script runs only when the calculation register's top is on.
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            Stopwatch stopWatch = new Stopwatch();

            try
            {
                // It gets S2 device value to get Script ID.
                ushort scriptID = this.GetScriptID(simulatorPLC, this.allocationNumberS1);

                // It gets a list of script commands including instructions from LODS000 and END.
                // It checks any exceptions even if it is within the range.
                List<SimScriptCommand> commandList
                    = this.GetScriptCommandList(simulatorPLC, scriptID);

                // It sets 0 including the result of script execution, which is to be set in D5.
                // The value is set at uppermost 16bit.
                this.Set16BitValue(
                    new MonitorOperand(this.allocationNumberD1), 0, simulatorPLC, EnumOperandTypes.UserLink);

                // The temporary device is initialized at the time to start a script simulation.
                simulatorPLC.ClearTemporaryDevice();

                // It is used to check watch dog timer error.
                // It should be the immediately before executing instruction.
                // Because the check by WDT in this program
                // is not accurate like PLC and has not real time compatibility.
                // Thus it could miscount when WDT is set to be small time 
                // and the script has lots of calculation commands.
                stopWatch.Start();

                for (int index = 0; index < commandList.Count; index++)
                {
                    // If there is a jump command, the index becomes bigger appropiately.
                    index += commandList[index].Execute(simulatorPLC, index);

                    // The watchdog is checked after each command, so one long command can overrun
                    // before it is caught.
                    if (simulatorPLC.WatchDogTimer.IsTimeUp())
                    {
                        // There is just an exception which occurrs when WDT time up.
                        throw new SimulationException(ExceptionType.WatchDogErrorException);
                    }
                }
            }
            catch (SimScriptException ssExcept)
            {
                // In this case, the result must be set in D5 from the ScriptStatusCode.
                this.Set16BitValue(new MonitorOperand(this.allocationNumberD1), (ushort)ssExcept.StatusCode, simulatorPLC, EnumOperandTypes.UserLink);

                // An error lamp is enabled when an exception occurrs.
                simulatorPLC.UserProgramExecutionEror(42);
            }
            catch (SimulationException simException)
            {
                // Watchdog errors go to the caller, but rethrowing this way resets the stack
                // trace.
                throw simException;
            }
            catch
            {
                // Other exceptions, such as parse failures, enable the error lamp and leave D5 at 0.
                System.Console.Write("Unknown error occurred under script simulation");
                simulatorPLC.UserProgramExecutionEror(42);
            }
            finally
            {
                // It finishes the time count.
                this.StopScriptStopWatch(simulatorPLC, this.allocationNumberD1, stopWatch);
            }
        }

        /// <summary>
        /// It gets a script which defined by operand s2 of SCRIPT instruction.
        /// </summary>
        /// <param name="simulatorPLC">It simulates a state of PLC.</param>
        /// <param name="scriptID">This is an ID defined by orameter s2 of SCRIPT instruction.</param>
        /// <returns>It returns a script specified by script ID.</returns>
        protected override IScript GetScript(SimPLC simulatorPLC, int scriptID)
        {
            SortedList<int, IScript> scriptList = ((global::CommonInterfaces.IProgramEditor)this.ladder).ScriptTable.GetScriptList;

            // An unknown ID gives ScriptIDError (2) in D5, because it throws inside Execute's try.
            if (!scriptList.ContainsKey(scriptID))
            {
                throw new SimScriptException() { StatusCode = SimScriptException.ScriptStatusCode.ScriptIDError };
            }

            // Gets the specified script.
            return scriptList[scriptID];
        }
        #endregion
    }
}
