using System;
using System.Collections.Generic;
using System.Diagnostics;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.ScriptManager.Interfaces;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Script
{
    /// <summary>
    /// Script Function block simulation implementation
    /// </summary>
    public class SimSCRPTFunctionBlock : InstructionImpl
    {
        /// <summary>
        /// Circuit diagram
        /// </summary>
        FBCommonInterfaces.ICircuitDiagram circuitDiagram;
        /// <summary>
        /// Creates the script function block simulation
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="block"></param>
        /// <param name="diagram"></param>
        public SimSCRPTFunctionBlock(Parameter parameter, FBCommonInterfaces.IFunctionBlock block, FBCommonInterfaces.ICircuitDiagram diagram)
            : base(parameter)
        {
            functionBlock = block;
            this.circuitDiagram = diagram;
        }
        /// <summary>
        /// Executes Script function block
        /// </summary>
        /// <param name="simPLC"></param>
        public override void Execute(SimPLC simPLC)
        {
            // get function block status
            string outputRelay = string.Empty;
            // While the input connector is off, the output bit is cleared and no script runs.
            if (!GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0],false))
            {
                SetOneBitValue(false, simPLC);
                return;
            }
            Stopwatch scriptWarningTime = new Stopwatch();
            try
            {
                //DATA elements as per FBD

                if (!string.IsNullOrEmpty(this.GetOperandStruct(functionBlock, 1).AllocationNumber))
                {
                    outputRelay = this.GetOperandStruct(functionBlock, 1).AllocationNumber;
                }
                // Operand 0 holds the script number, read as an INT. Operand 1, when set, names
                // the device that receives the run or status code.
                int nScriptNumber = (int)this.GetOperandValue(simPLC, this.GetOperandStruct(functionBlock, 0), EnumDataTypes.Integer);
                //Get scriptID
                List<SimScriptCommand> a_SimScriptList = this.GetScriptCommandList(simPLC, nScriptNumber);
                //Set run flag
                this.Set16BitValue(new MonitorOperand(outputRelay), 0, simPLC, EnumOperandTypes.TemporaryDevice);
                //Run
                simPLC.ClearTemporaryDevice();
                scriptWarningTime.Start();
                for (int i = 0; i < a_SimScriptList.Count; i++)
                {
                    // Execute returns how many commands to skip, so a command can jump ahead. A
                    // negative return would jump backward.
                    i += a_SimScriptList[i].Execute(simPLC, i);
                    //WatchDogTimer
                    if (simPLC.WatchDogTimer.IsTimeUp())
                    {
                        // The watchdog is checked after every command, so a looping script aborts
                        // simulation. SimulationException is rethrown by the handler below.
                        throw new SimulationException(ExceptionType.WatchDogErrorException);
                    }
                }
            }
            catch (SimScriptException error)
            {
                //Reset run flag
                this.Set16BitValue(new MonitorOperand(outputRelay), (ushort)error.StatusCode, simPLC, EnumOperandTypes.TemporaryDevice);
                //Set error flag
                simPLC.UserProgramExecutionEror(42);
            }
            catch (SimulationException error)
            {
                throw error;
            }
            catch
            {
                // Other exceptions, such as parse failures, enable the error lamp as in SimScript.
                // The finally block still sets the output bit to true.
                Console.Write("Unknown error occurred under script simulation");
                simPLC.UserProgramExecutionEror(42);
            }
            finally
            {
                StopScriptStopWatch(simPLC, outputRelay, scriptWarningTime);

                SetOneBitValue(true, simPLC);
            }
        }

        /// <summary>
        /// Gets script from Script table in circuitdiagram
        /// </summary>
        /// <param name="simulatorPLC"></param>
        /// <param name="scriptID"></param>
        /// <returns></returns>
        protected override IScript GetScript(SimPLC simulatorPLC, int scriptID)
        {
            SortedList<int, IScript> scriptList = ((CommonInterfaces.IProgramEditor)circuitDiagram).ScriptTable.GetScriptList;

            if (!scriptList.ContainsKey(scriptID))
            {
                // An unknown script number is reported with the ScriptIDError status. Execute
                // stores that status in the output device.
                throw new SimScriptException() { StatusCode = SimScriptException.ScriptStatusCode.ScriptIDError }; ;
            }
            return scriptList[scriptID];
        }


    }
}
