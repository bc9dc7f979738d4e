using System;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.Timers.DelayTimers;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using FBD.CommonEnumerations;
using FBDDataClasses;
namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.DelayTimer
{
    public class SimSPULSFunctionBlock :TimerCounterFBImpl
    {
        bool PrevState;
        Edge InputEdge;
        UInt16 TimerValue;

        public SimSPULSFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter, block)
        {
            functionBlock = block;
        }        
         public override void Execute(SimPLC simPLC)
        {
            int TimerCounterNumber = functionBlock.BlockNumber;
            bool InputState = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool ResetState = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);// SB. This function block has reset input.
            UInt16 PresetValue = (UInt16)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.Word, TimerCounterNumber); //SV. PT has only 1 parameter
            int iTimeUnit = ConvertTimeUnitEnumToInt((TimeUnitEnum)((FBSPULS)functionBlock).TimeUnit);                                         
            OperationModeEnum eOperationMode = (OperationModeEnum)((FBSPULS)functionBlock).OperationMode;             
            // When M8120 is read as true, the edge history and the current value are cleared
            // before reset and edge handling run on this scan.
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120) == true )                                    
            {
                PrevState = false;
                InputEdge = Edge.Edge_Non;
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, TimerCounterNumber, 0);
            }
            // Reset wins over the input. Because PrevState takes the current input, an input that
            // is still on after reset does not produce a new rising edge.
            if (ResetState == true)
            {
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, TimerCounterNumber, 0);
                SetOneBitValue(false, simPLC);
                InputEdge = Edge.Edge_Non;
                // TimerValue is reloaded with the preset here. The stored current value is written
                // as 0.
                TimerValue = PresetValue;
                PrevState = InputState;

                return;

            }
            // The edge is latched in InputEdge and kept across scans until it is cleared below, so
            // timing continues while the input level stays steady.
            if ((InputState == false) && (PrevState == true))
            {
                InputEdge = Edge.Edge_Falling;
            }
            else if ((InputState == true) && (PrevState == false))
            {
                InputEdge = Edge.Edge_Rising;
            }            
            bool TimingElementstate=true ; //SB. Execute SPULS.  
            if (InputEdge == Edge.Edge_Rising)
            {
                TimingElementstate = ExecuteUpTimer(simPLC, TimerCounterNumber, PresetValue, iTimeUnit, InputState, PrevState, functionBlock.FunctionBlockType,ref TimerValue);
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, TimerCounterNumber,TimerValue );
                // The output is the inverse of the timer's result, so it is on while the pulse is
                // timing.
                SetOneBitValue(!TimingElementstate, simPLC); 
            }
            else if (InputEdge == Edge.Edge_Falling)
            {
                // In retriggerable mode, a falling edge lets the pulse run until the preset is
                // reached. In any other mode the pulse ends at once with the value 0.
                if (eOperationMode == OperationModeEnum.RetriggerableTiming)
                {
                    if (TimerValue < PresetValue) 
                    {
                        TimingElementstate = ExecuteUpTimer(simPLC, TimerCounterNumber, PresetValue, iTimeUnit, !InputState, true, functionBlock.FunctionBlockType,ref TimerValue);
                    }
                    else 
                    {
                        TimingElementstate = true;
                        TimerValue = 0;
                    }
                }                
                else                
                {
                    TimingElementstate = true; 
                    TimerValue = 0;                    
                }
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, TimerCounterNumber, TimerValue);
                SetOneBitValue(!TimingElementstate, simPLC);
            }
            //Reset the input edge data and clear the timer after output becomes FALSE.   
            if ((InputEdge == Edge.Edge_Falling) && (simPLC.ReadOneBitOperand(EnumOperandTypes.Timer, TimerCounterNumber) == false))
            {
                InputEdge = Edge.Edge_Non;
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, TimerCounterNumber, 0);
            }
            PrevState = InputState;
        }
    
    }

    /// <summary>
    /// The class reads the inputs, Evaluates the function based on the inputs data and writes the result to Output.
    /// </summary>
    public class SimTIMCUFunctionBlock : TimerCounterFBImpl
    {       
        bool PrevState;
        Edge InputEdge;
        UInt16 TimerValue;
        public SimTIMCUFunctionBlock(Parameter a_Parameter, IFunctionBlock block)
            : base(a_Parameter,block)
        {
            functionBlock = block;
        }

        /// <summary>
        /// This Execute() overrides the base class's Execute() and calculates the output connector, status.
        /// Which Evaluates the function based on the inputs data and writes the result to Output.
        /// </summary>
        /// <param name="a_SimPLC">Reference of the Simulator PLC.</param> 
        public override void Execute(SimPLC a_SimPLC)
        {
            //variables
            int iONDelayTimCounterNumber = functionBlock.BlockNumber;
            // This block uses two consecutive timer numbers: the block number for the on delay and
            // number+1 for the off delay.
            int iOFFDelayTimCounterNumber = iONDelayTimCounterNumber + 1;
            int iONPreSetValue = (int)GetPresetValue(a_SimPLC, GetOperandStruct(functionBlock,0), functionBlock, EnumDataTypes.Word, iONDelayTimCounterNumber); //SV.
            int iOFFPreSetValue = (int)GetPresetValue(a_SimPLC, GetOperandStruct(functionBlock, 1), functionBlock, EnumDataTypes.Word, iOFFDelayTimCounterNumber); //SV.
            int iTimeUnit = ConvertTimeUnitEnumToInt((TimeUnitEnum)((FBDelayTimers)functionBlock).TimeUnit);            
            bool ONInputState = GetStateOfSourceConnector(a_SimPLC, (functionBlock).InputConnectors[0], false);
            bool ResetInputState = GetStateOfSourceConnector(a_SimPLC, (functionBlock).InputConnectors[1], false);
            if (a_SimPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120) == true)
            {
                PrevState = false;
                InputEdge = Edge.Edge_Non;
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iONDelayTimCounterNumber, 0);

            }
            // Both statuses are read before reset and edge handling run, and they are read again
            // after the timers have run. Note which timer number feeds each variable.
            bool bOutputONDelayTimerOutputState = a_SimPLC.ReadOneBitOperand(EnumOperandTypes.Timer, iOFFDelayTimCounterNumber);
            bool bOutputOFFDelayTimerOutputState = a_SimPLC.ReadOneBitOperand(EnumOperandTypes.Timer, iONDelayTimCounterNumber);
           
            if (ResetInputState == true)
            {
                // Reset sets the on-delay value to 0 and the off-delay value to its preset, and
                // clears both status bits and the output.
                ClearTimer(a_SimPLC, iONDelayTimCounterNumber, iOFFDelayTimCounterNumber, 0, iOFFPreSetValue);
                InputEdge = Edge.Edge_Non;
                // After a reset, PrevState is false, so an input that is still on is seen as a new
                // rising edge on the next scan.
                PrevState = false;
                return;
            }
            if ((ONInputState == false) && (PrevState == true))
            {
                InputEdge = Edge.Edge_Falling;
            }
            else if ((ONInputState == true) && (PrevState == false))
            {
                InputEdge = Edge.Edge_Rising;
            }                        
            if (InputEdge == Edge.Edge_Rising)
            {                
                // The on delay advances only while the status of the block number is off. After it
                // turns on, the rising edge no longer runs it.
                if (bOutputOFFDelayTimerOutputState == false)
                {
                    bool bOutputState = ExecuteUpTimer(a_SimPLC, iONDelayTimCounterNumber, iONPreSetValue, iTimeUnit, ONInputState, PrevState, functionBlock.FunctionBlockType, ref TimerValue);
                    a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iONDelayTimCounterNumber, TimerValue);
                    a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Timer, iONDelayTimCounterNumber, bOutputState);
                }
            }
            else if (InputEdge == Edge.Edge_Falling)
            {
                if (bOutputOFFDelayTimerOutputState == true)
                {
                    // The off delay is driven with inverted levels, so the falling edge looks like
                    // a rising edge to the up timer.
                    bool bOutputState =ExecuteUpTimer(a_SimPLC, iOFFDelayTimCounterNumber, iOFFPreSetValue, iTimeUnit, !ONInputState, !PrevState, functionBlock.FunctionBlockType,ref TimerValue); 
                    a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iOFFDelayTimCounterNumber, TimerValue);
                    a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Timer, iOFFDelayTimCounterNumber, bOutputState);
                }
            }
           
            bOutputONDelayTimerOutputState = a_SimPLC.ReadOneBitOperand(EnumOperandTypes.Timer, iOFFDelayTimCounterNumber);
            bOutputOFFDelayTimerOutputState = a_SimPLC.ReadOneBitOperand(EnumOperandTypes.Timer, iONDelayTimCounterNumber);
          
            //Clear the count when the input is false after the OFF delay output gets false.
            if (bOutputOFFDelayTimerOutputState == true && bOutputONDelayTimerOutputState == true && InputEdge == Edge.Edge_Falling)
            {
                ClearTimer(a_SimPLC, iONDelayTimCounterNumber, iOFFDelayTimCounterNumber, 0, iOFFPreSetValue);
                InputEdge = Edge.Edge_Non;
            }       
           // If input rising during TOF output is true 
           else if (bOutputOFFDelayTimerOutputState == true && bOutputONDelayTimerOutputState == false && InputEdge == Edge.Edge_Rising)
            {
                // A rising edge while the off-delay path is active reloads the on-delay value to
                // its preset and sets the off-delay value to 0.
                a_SimPLC.WriteWordOperand (EnumOperandTypes.TimerCurrent, iONDelayTimCounterNumber, (UInt16)iONPreSetValue);
               a_SimPLC.WriteWordOperand (EnumOperandTypes.TimerCurrent, iOFFDelayTimCounterNumber, 0);
            }
            else if (bOutputOFFDelayTimerOutputState == false && bOutputONDelayTimerOutputState == false && InputEdge == Edge.Edge_Falling)
            {
                ClearTimer(a_SimPLC, iONDelayTimCounterNumber, iOFFDelayTimCounterNumber, 0, iOFFPreSetValue);
                InputEdge = Edge.Edge_Non;
            }
            PrevState = ONInputState;
        }

        /// <summary>
        /// Clear both ON and OFF elay timers
        /// </summary>
        private void ClearTimer(SimPLC simPLC,int onDelayTimerNumber,int offDelayTimerNumer,int onPreset,int offPreset)
        {                        
            SetOneBitValue(false, simPLC);
            simPLC.WriteOneBitOperand(EnumOperandTypes.Timer, onDelayTimerNumber, false);
            simPLC.WriteOneBitOperand(EnumOperandTypes.Timer, offDelayTimerNumer, false);
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, onDelayTimerNumber, (UInt16)onPreset);
            simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, offDelayTimerNumer, (UInt16)offPreset);            
        }                    
    }

    /// <summary>
    /// The class reads the inputs, Evaluates the function based on the inputs data and writes the result to Output.
    /// </summary>
    public class SimTIMDFunctionBlock : TimerCounterFBImpl
    {
        bool PrevState;
        UInt16 TimerValue;

        public SimTIMDFunctionBlock(Parameter a_Parameter, IFunctionBlock block)
            : base(a_Parameter, block)
        {
            functionBlock = block;
        }

       /// <summary>
        /// This Execute() overrides the base class's Execute() and calculates the output connector, status
        /// </summary>
        /// <param name="a_SimPLC">Reference of the Simulator PLC.</param> 
        public override void Execute(SimPLC a_SimPLC)
        {                         
            int iTimerCounterNumber = functionBlock.BlockNumber;           
            int iPresetValue = (int)GetPresetValue(a_SimPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.Word, iTimerCounterNumber); //SV.
            int iTimeUnit = ConvertTimeUnitEnumToInt((TimeUnitEnum)((FBDelayTimers)functionBlock).TimeUnit);
             bool bInputState =  GetStateOfSourceConnector(a_SimPLC, functionBlock.InputConnectors[0], false);
            //Execute this, it will handle rising, falling and ON and OFF operations
            bool bOutputState = ExecuteDownTimer(a_SimPLC, iTimerCounterNumber, iPresetValue, iTimeUnit, bInputState, PrevState, functionBlock.FunctionBlockType, ref TimerValue);
            //Save Timer Value and output
            a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iTimerCounterNumber, TimerValue);
            a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Timer, iTimerCounterNumber, bOutputState);
            //Take this input for the next time
            PrevState = bInputState;
        }
    

    }

    /// <summary>
    /// The class reads the inputs, Evaluates the function based on the inputs data and writes the result to Output.
    /// </summary>
    public class SimTIMODFunctionBlock : TimerCounterFBImpl
    {
        bool PrevState;
        Edge InputEdge;
        UInt16 TimerValue;

        public SimTIMODFunctionBlock(Parameter a_Parameter, IFunctionBlock block)
            : base(a_Parameter, block)
        {
            functionBlock = block;
        }
        
         /// <summary>
        /// This Execute() overrides the base class's Execute() and calculates the output connector, status and count.
        /// Which Evaluates the function based on the inputs data and writes the result to Output.
        /// </summary>
        /// <param name="a_SimPLC">Reference of the Simulator PLC.</param> 
        public override void Execute(SimPLC a_SimPLC)
        {
            int iTimerCounterNumber = functionBlock.BlockNumber;
            int iPresetValue = (int)GetPresetValue(a_SimPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.Word, iTimerCounterNumber); //SV.
            int iTimeUnit = ConvertTimeUnitEnumToInt((TimeUnitEnum)((FBDelayTimers)functionBlock).TimeUnit);
            bool bInputState = GetStateOfSourceConnector(a_SimPLC, functionBlock.InputConnectors[0], false);
            bool bReset = GetStateOfSourceConnector(a_SimPLC, functionBlock.InputConnectors[1], false);
            if (a_SimPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120) == true)
            {
                PrevState = false;
                InputEdge = Edge.Edge_Non;
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iTimerCounterNumber, 0);

            }
            if (bReset == true)
            {
                SetOneBitValue(false, a_SimPLC);
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iTimerCounterNumber, 0);
                InputEdge = Edge.Edge_Non;
                PrevState = false;
                return;
            }
            if ((bInputState == false) && (PrevState == true))
            {
                InputEdge = Edge.Edge_Falling;
            }
            else if ((bInputState == true) && (PrevState == false))
            {
                InputEdge = Edge.Edge_Rising;
            }
           
            if (InputEdge == Edge.Edge_Falling)
            {                          
                // The inputs are inverted so the falling edge starts the down timer. The output is
                // then the inverse of its result, so it stays on while the off delay counts down.
                bool bOutputState = ExecuteDownTimer(a_SimPLC, iTimerCounterNumber, iPresetValue, iTimeUnit, !bInputState, !PrevState, functionBlock.FunctionBlockType, ref TimerValue);//Falling edge activates ON Delay Timer Counter
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iTimerCounterNumber,TimerValue);
                SetOneBitValue(!bOutputState, a_SimPLC); 
            }
            else if (InputEdge == Edge.Edge_Non)
            {
                // With no edge latched, the displayed value rests at 0.
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iTimerCounterNumber, 0);
            }
            else if (InputEdge == Edge.Edge_Rising)
            {                
                // A rising edge loads the preset and turns the output on straight away, as an off
                // delay does.
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iTimerCounterNumber, (UInt16)iPresetValue);
                SetOneBitValue(true, a_SimPLC); 
            }
            // The falling-edge latch is kept until the status bit reads off, so the countdown
            // continues on scans where the input does not change.
            if ((InputEdge == Edge.Edge_Falling) && (a_SimPLC.ReadOneBitOperand(EnumOperandTypes.Timer, iTimerCounterNumber) == false))
            {
                InputEdge = Edge.Edge_Non;
            }
            PrevState = bInputState;
        }               
    }

    /// <summary>
    /// The class reads the inputs, Evaluates the function based on the inputs data and writes the result to Output.
    /// </summary>
    public class SimTIMOUFunctionBlock : TimerCounterFBImpl
    {
        bool PrevState;
        Edge InputEdge;
        UInt16 TimerValue;

        public SimTIMOUFunctionBlock(Parameter a_Parameter, IFunctionBlock block)
            : base(a_Parameter, block)
        {
            functionBlock = block;
        }
  
        /// <summary>
        /// This Execute() overrides the base class's Execute() and calculates the output connector, status and count.
        /// Which Evaluates the function based on the inputs data and writes the result to Output.
        /// </summary>
        /// <param name="a_SimPLC">Reference of the Simulator PLC.</param> 
        public override void Execute(SimPLC a_SimPLC)
        {
            int iTimerCounterNumber = functionBlock.BlockNumber;
            int iPresetValue = (int)GetPresetValue(a_SimPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.Word, iTimerCounterNumber); //SV.
            int iTimeUnit = ConvertTimeUnitEnumToInt((TimeUnitEnum)((FBDelayTimers)functionBlock).TimeUnit);
            bool bInputState = GetStateOfSourceConnector(a_SimPLC, functionBlock.InputConnectors[0], false);
            bool bReset = GetStateOfSourceConnector(a_SimPLC, functionBlock.InputConnectors[1], false);
            if (a_SimPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120) == true)
            {
                PrevState = false;
                InputEdge = Edge.Edge_Non;
                // Unlike the other blocks, this block's resting value is the preset, not 0.
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iTimerCounterNumber, (UInt16)(iPresetValue));
            }
            if (bReset == true)
            {
                SetOneBitValue(false, a_SimPLC);
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent , iTimerCounterNumber, (UInt16)iPresetValue);
                InputEdge = Edge.Edge_Non;
                PrevState = false;
                return;
            }
            if ((bInputState == false) && (PrevState == true))
            {
                InputEdge = Edge.Edge_Falling;
            }
            else if ((bInputState == true) && (PrevState == false))
            {
                InputEdge = Edge.Edge_Rising;
            }
            if (InputEdge == Edge.Edge_Falling)
            {
                // The inputs are inverted so the falling edge starts the up timer. The output is
                // the inverse of its result, so it stays on until the preset is reached.
                bool bOutputState = ExecuteUpTimer(a_SimPLC, iTimerCounterNumber, iPresetValue, iTimeUnit,!bInputState, !PrevState,functionBlock.FunctionBlockType, ref TimerValue);//Falling edge activates ON Delay Timer Counter
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iTimerCounterNumber, TimerValue);
                SetOneBitValue(!bOutputState, a_SimPLC);
            }
            else if (InputEdge == Edge.Edge_Non)
            {
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iTimerCounterNumber, (UInt16)iPresetValue);
            }
            else if (InputEdge == Edge.Edge_Rising)
            {
                // A rising edge sets the value to 0 and turns the output on immediately.
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iTimerCounterNumber, 0);
                SetOneBitValue(true, a_SimPLC);
            }
            // When the off delay finishes, the latch is cleared and the value returns to the
            // preset resting state.
            if ((InputEdge == Edge.Edge_Falling) && (a_SimPLC.ReadOneBitOperand(EnumOperandTypes.Timer, iTimerCounterNumber) == false))
            {
                InputEdge = Edge.Edge_Non;
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iTimerCounterNumber, (UInt16)(iPresetValue));
            }
            PrevState = bInputState;
        }

    }

    /// <summary>
    /// The class reads the inputs, Evaluates the function based on the inputs data and writes the result to Output.
    /// </summary>
    public class SimTIMUFunctionBlock : TimerCounterFBImpl
    {      
        bool PrevState;
       UInt16 TimerValue;
        public SimTIMUFunctionBlock(Parameter a_Parameter, IFunctionBlock block)
            : base(a_Parameter, block)
        {
            functionBlock = block;
        }

        /// <summary>
        /// This Execute() overrides the base class's Execute() and calculates the output connector, status and count.
        /// Which Evaluates the function based on the inputs data and writes the result to Output.
        /// </summary>
        /// <param name="a_SimPLC">Reference of the Simulator PLC.</param> 
        public override void Execute(SimPLC a_SimPLC)
        {           
            int iTimerCounterNumber = functionBlock.BlockNumber;
            int iPresetValue = (int)GetPresetValue(a_SimPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.Word, iTimerCounterNumber); //SV.
            int iTimeUnit = ConvertTimeUnitEnumToInt((TimeUnitEnum)((FBDelayTimers)functionBlock).TimeUnit);
            bool bInputState =  GetStateOfSourceConnector(a_SimPLC, functionBlock.InputConnectors[0], false);
            //Execute this, it will handle rising, falling and ON and OFF operations
            bool bOutputState =ExecuteUpTimer(a_SimPLC, iTimerCounterNumber, iPresetValue, iTimeUnit, bInputState, PrevState, functionBlock.FunctionBlockType,ref TimerValue); 
            //Save Timer Value and output
            a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iTimerCounterNumber, TimerValue);
            a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Timer, iTimerCounterNumber, bOutputState);
            //Take this input for the next time
            PrevState = bInputState;
        }
     
    }

    /// <summary>
    /// The class reads the inputs, Evaluates the function based on the inputs data and writes the result to Output.
    /// </summary>
    public class SimRPULSFunctionBlock : TimerCounterFBImpl
    {
        bool PrevState;
        Edge InputEdge;
        UInt16 PresetTimerValue;
        UInt16 CurrentTimerValue;
        TimerCounterFBImpl intervalTimer;
        TimerCounterFBImpl onTimer;        
        //                                            Jan  Feb  Mar  Apr  May  Jun  Jul  Aug  Sep  Oct  Nov  Dec     
        int[] monthday = { 0, 0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334 };
      
        public SimRPULSFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter, block)
        {
            functionBlock = block;
            // The two helper timers are separate instances, so restarting the interval clock does
            // not disturb the on timer's elapsed time.
            intervalTimer = new TimerCounterFBImpl(parameter, block);
            onTimer = new TimerCounterFBImpl(parameter, block);
        }
        /// <summary>
        /// This Execute() overrides the base class's Execute() and calculates the output connector, status.
        /// Which Evaluates the function based on the inputs data and writes the result to Output.
        /// </summary>
        /// <param name="simPLC">Reference of the Simulator PLC.</param> 
         public override void Execute(SimPLC simPLC)
        {
            //variables
            int randomValueStorageNumber = functionBlock.BlockNumber;
            // This block occupies three consecutive timer/counter numbers, starting at its block
            // number.
            int intervalTimerNumber = randomValueStorageNumber + 1;
            int onTimerNumber=randomValueStorageNumber +2;
           
            UInt16 UpperValue = (UInt16)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.Word, randomValueStorageNumber); //SV.
            UInt16 LowerValue = (UInt16)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 1), functionBlock, EnumDataTypes.Word, intervalTimerNumber); //SV.
            UInt16 IntervalValue = (UInt16)GetPresetValue(simPLC, GetOperandStruct(functionBlock, 2), functionBlock, EnumDataTypes.Word, onTimerNumber); //SV.

            OperationModeEnumForRPULS eOperationMode =(OperationModeEnumForRPULS)((FBRPULS)functionBlock).OperationMode;
            int iTimeUnit = ConvertTimeUnitEnumToInt((TimeUnitEnum)((FBRPULS)functionBlock).TimeUnit);
            bool InputState = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            // Parameters are checked only while the input is on. An invalid set returns before the
            // edge and the previous state are updated, so a rising edge is seen again once the
            // values become valid.
            if (InputState == true)
            {
                if (IsValidParameters(simPLC, eOperationMode, UpperValue, LowerValue, IntervalValue) == false)
                {
                    return;
                }
            }
            // When M8120 is read as true, the edge history and all three stored values are
            // reset. The rest value starts at the full interval.
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120) == true)
            {
                PrevState = false;
                InputEdge = Edge.Edge_Non;                
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, randomValueStorageNumber, 0);
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, intervalTimerNumber, 0);
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, onTimerNumber, IntervalValue);                
            }
            if ((InputState == false) && (PrevState == true))
            {
                InputEdge = Edge.Edge_Falling;
            }
            else if ((InputState == true) && (PrevState == false))
            {
                // A new random on time is drawn and the interval clock restarts only on a rising
                // edge. Holding the input on does not redraw it, except through the interval
                // restart in the non-MODE1 branch.
                PresetTimerValue = GenerateRandom(simPLC, UpperValue, LowerValue);
                InputEdge = Edge.Edge_Rising;
                intervalTimer.SetPerformanceCounter();
            }          
            if (InputEdge == Edge.Edge_Rising)
            {                                              
                // The on timer's current value goes into CurrentTimerValue and is stored at the
                // block number. The random preset is stored at number+1 and the remaining interval
                // at number+2.
                bool TimingElementstate = onTimer.ExecuteUpTimer(simPLC, randomValueStorageNumber, PresetTimerValue, iTimeUnit, InputState, PrevState, functionBlock.FunctionBlockType,ref CurrentTimerValue);
                UInt16 TotalTimerValue = (UInt16)intervalTimer.GetElapsedTime(iTimeUnit);
                if (eOperationMode == OperationModeEnumForRPULS._OnePulse)
                {  
                    // IntervalValue - TotalTimerValue is evaluated as int, so this is true once
                    // the elapsed time reaches the interval. In MODE1 that ends the pulse run only
                    // after the on timer has finished.
                    if ((TimingElementstate == true) && (IntervalValue - TotalTimerValue <= 0))
                    {                       
                        InputEdge = Edge.Edge_Non;
                    }
                }
                else
                {
                    // When upper, lower and interval are equal and non-zero, the timing state is
                    // forced false, which makes the output true for the whole interval.
                    if ((UpperValue == LowerValue) && (LowerValue == IntervalValue) && (UpperValue != 0) && (LowerValue != 0) && (IntervalValue != 0))
                    {                       
                        TimingElementstate = false;
                    }
                    // In the non-MODE1 branch, every elapsed interval restarts both timers and
                    // draws a new random on time, so pulses repeat while the input stays on.
                    if (TotalTimerValue >= IntervalValue)
                    {                        
                        intervalTimer.SetPerformanceCounter();
                        onTimer.SetPerformanceCounter();
                        PresetTimerValue = GenerateRandom(simPLC, UpperValue, LowerValue);
                    }
                }
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, intervalTimerNumber, PresetTimerValue);
                // The subtraction is done in int and then cast, so a negative difference wraps.
                // For example, an interval of 100 with 120 elapsed gives -20, which casts to
                // 65516; the check below then sets it to 0.
                UInt16 RestValue = (UInt16)(IntervalValue - TotalTimerValue);                
                if ((IntervalValue - TotalTimerValue) < 0)
                {
                    RestValue = 0;
                }
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, randomValueStorageNumber, CurrentTimerValue);
                simPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, onTimerNumber,RestValue );               
                // ExecuteUpTimer's result is inverted here, so the output is on while the random
                // on time is still running.
                SetOneBitValue(!TimingElementstate, simPLC);
            }
            else
            {
                // Any state other than a rising edge in progress keeps the output off.
                SetOneBitValue(false, simPLC);
            }            
            PrevState = InputState;
        }

         /// <summary>
         /// Validating the given input paramerters are correct or not.
         /// </summary>
         /// <param name="simPLC">Reference of the Simulator PLC.</param>
         /// <param name="operationMode">Operation mode of the RPULS functin block.</param> 
         /// <param name="upperLimit">interval according to upper and lower limit.</param>
         /// <param name="lowerLimit">interval according to upper and lower limit.</param>
         /// <param name="interval">interval between P-turn instruction and the next pulse.</param>
         /// <returns>True if the given input paramerters are correct otherwise false.</returns>
        private bool IsValidParameters(SimPLC simPLC,OperationModeEnumForRPULS operationMode, UInt16 upperLimit, UInt16 lowerLimit, UInt16 interval)
        {
            bool ret = true;
            // MODE2 additionally requires the interval to be at least the upper limit. Other modes
            // only require upper to be no less than lower.
            if (operationMode == OperationModeEnumForRPULS._Continuous)
            {                               
                if (upperLimit < lowerLimit || interval < upperLimit)
                {
                    ret = false;
                }
            }
            else if (upperLimit < lowerLimit)
            {                
                ret = false;
            }
            if (ret == false)
            {
                // On invalid parameters, the execution error is raised and the output is forced
                // off on every scan until the values are valid.
                simPLC.UserProgramExecutionEror(45);
                SetOneBitValue(false, simPLC);
            }
            return ret;
        }
        /// <summary>
        /// The class generates Uint16 random number.
        /// </summary>
        /// <param name="simulatorPLC">Reference of the Simulator PLC.</param>        
        /// <returns>Random Number.</returns>
        private UInt16 GenerateRandom(SimPLC simulatorPLC, UInt16 upperLimit, UInt16 lowerLimit)
        {
            // Generate a random number.
            simulatorPLC.RandomSeed = Convert.ToInt64(simulatorPLC.RandomSeed * 1103515245 + 12345);
            // The seed is divided by 32768 and cast to UInt16, so only the low 16 bits of the
            // quotient are kept. For example, a seed of 3276800 gives 100.
            UInt16 RandomNumber = (UInt16)(simulatorPLC.RandomSeed / 32768);           
            // Calculate time.
            int GainDay = System.DateTime.Now.Year * 365 + System.DateTime.Now.Year / 4 + ((System.DateTime.Now.Year % 4 == 0 && System.DateTime.Now.Month <= 2) ? 0 : 1);
            ulong MonthDateHourMinSec = (ulong)(GainDay + (monthday[System.DateTime.Now.Month] + System.DateTime.Now.Day + System.DateTime.Now.Hour * 3600 + System.DateTime.Now.Minute * 60 + System.DateTime.Now.Second));
            // Reduces the time count to 16 bits before the bits are spread out below.
            MonthDateHourMinSec = MonthDateHourMinSec % 65536;
            //XOR bit operation for generated number
            MonthDateHourMinSec = (MonthDateHourMinSec & 0x1111) |
                                   (MonthDateHourMinSec & 0x2222) << 4 |
                                    (MonthDateHourMinSec & 0x4444) << 8 |
                                    (MonthDateHourMinSec & 0x8888) << 12;
            // Folds the bits that were shifted above bit 15 back onto the low word, so the XOR
            // mask always fits in 16 bits.
            MonthDateHourMinSec = (MonthDateHourMinSec | (MonthDateHourMinSec >> 16)) & 0xFFFF;
            RandomNumber = (UInt16)(RandomNumber ^ MonthDateHourMinSec); 
            // When upperLimit is below lowerLimit, neither branch runs and the unbounded 16-bit
            // value is returned. IsValidParameters rejects that case before this is reached while
            // the input is on.
            if (upperLimit > lowerLimit)
            {
                // Maps the value into lowerLimit..upperLimit, inclusive at both ends. For example,
                // with upper 50 and lower 10 the modulus is 41 and the result is 10 to 50.
                RandomNumber = (UInt16)((RandomNumber % (upperLimit - lowerLimit + 1)) + lowerLimit);
            }
            else if (upperLimit == lowerLimit)
            {
                RandomNumber = lowerLimit;
            }
            return RandomNumber;
        }
    }
}
