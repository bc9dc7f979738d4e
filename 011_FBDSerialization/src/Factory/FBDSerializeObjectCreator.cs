using System;
using System.Collections.Generic;

using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDSerialization.FunctionBlocks;
using WindLDR.CommonInterfaces.TagManager;
using FBDSerialization.SpecialFunctionBlocks;
using FBDSerialization.Counters;
using FBDSerialization.Timers;
using FBDSerialization.Timers.DelayTimers;

namespace FBDSerialization.Factory
{
    /// <summary>
    /// This class will be used to create serialization objects
    /// </summary>
    internal class FBDSerializeObjectCreator
    {
        #region Private Members

        /// <summary>
        /// Created on the first read of Instance and kept for the life of the process.
        /// </summary>
        private static FBDSerializeObjectCreator instance;
        /// <summary>
        /// Holds the symbol table from the latest GetSerializer call. The factory methods read it
        /// from here because they take no parameters, so each serializer gets the table of the call
        /// that built it.
        /// </summary>
        private ISymbolTable symbolTable;

        /// <summary>
        /// This collection holds the serializer construtors
        /// </summary>
        private Dictionary<FBType, delSerializer> serializerCollection =
            new Dictionary<FBType, delSerializer>();

        #endregion

        #region Construtor

        /// <summary>
        /// private constructor
        /// </summary>
        private FBDSerializeObjectCreator()
        {
            // The map is filled once, here. Dictionary.Add throws ArgumentException on a repeated
            // FBType, so a duplicate key in BuildCollection makes the first read of Instance fail.
            BuildCollection();
        }

        #endregion

        #region Internals

        /// <summary>
        /// Allocates a serializer for the requested function block Id.
        /// </summary>
        /// <param name="fbID">Function Block Id</param>
        /// <param name="symbolTable">Symbol table passed to the serializer</param>
        /// <param name="fileVersion">Version of the file being processed</param>
        /// <returns></returns>
        internal FunctionBlockSerializer GetSerializer(FBType fbID, ISymbolTable symbolTable, int fileVersion)
        {
            // Only kinds registered in BuildCollection are accepted, and every other FBType
            // throws. A new block kind needs an entry there before files containing it can be read
            // or written.
            if (serializerCollection.ContainsKey(fbID))
            {
                // This must be assigned before the delegate runs, because the Get...Serializer
                // methods read the table from this field rather than from a parameter.
                this.symbolTable = symbolTable;
                // Each call builds a new serializer. The FileVersion set below therefore belongs
                // to this caller only.
                FunctionBlockSerializer serializer = serializerCollection[fbID]();
                // This is set after construction, so a serializer constructor still sees the
                // default FileVersion.
                serializer.FileVersion = fileVersion;
                return serializer;
            }
            else
            {
                // This is a plain Exception with no FBType in the message. Callers can only tell
                // it apart from other failures by its text.
                throw new Exception("Invalid Function Block Id");
            }
        }

        #endregion

        #region Private functions

        /// <summary>
        /// This function is used to poulate the serializer collection
        /// </summary>
        private void BuildCollection()
        {
            // Each FBType maps to a method that returns a new serializer on every call. Several
            // kinds may share one method, and each kind may appear only once.
            serializerCollection.Add(FBType.INPUT, new delSerializer(GetInputSerializer));
            serializerCollection.Add(FBType.OUTPUT, new delSerializer(GetOutputSerializer));
            serializerCollection.Add(FBType.AND, new delSerializer(GetANDSerializer));
            serializerCollection.Add(FBType.NAND, new delSerializer(GetNANDSerializer));
            serializerCollection.Add(FBType.OR, new delSerializer(GetORSerializer));
            serializerCollection.Add(FBType.NOR, new delSerializer(GetNORSerializer));
            serializerCollection.Add(FBType.XOR, new delSerializer(GetXORSerializer));
            serializerCollection.Add(FBType.XNOR, new delSerializer(GetXNORSerializer));
            serializerCollection.Add(FBType.NOT, new delSerializer(GetNOTSerializer));
            serializerCollection.Add(FBType.CUD, new delSerializer(GetUpDownCounterSerializer));
            serializerCollection.Add(FBType.TRUTHTABLE, new delSerializer(GetTruthTableSerializer));
            serializerCollection.Add(FBType.SOTD, new delSerializer(GetSOTDSerializer));
            serializerCollection.Add(FBType.SOTU, new delSerializer(GetSOTUSerializer));
            serializerCollection.Add(FBType.DTIM, new delSerializer(GetDTIMSerializer));
            serializerCollection.Add(FBType.TIMOU, new delSerializer(GetTIMOUSerializer));
            serializerCollection.Add(FBType.TIMOD, new delSerializer(GetTIMODSerializer));
            serializerCollection.Add(FBType.TIMU, new delSerializer(GetTIMUSerializer));
            serializerCollection.Add(FBType.TIMD, new delSerializer(GetTIMDSerializer));
            serializerCollection.Add(FBType.TIMCU, new delSerializer(GetTIMCUSerializer));
            serializerCollection.Add(FBType.DLOG, new delSerializer(GetDLOGSerializer));
            // The data trace block (DTrace) uses the same serializer as DLOG, so both kinds share
            // one layout for their specific data.
            serializerCollection.Add(FBType.DTrace, new delSerializer(GetDLOGSerializer));
            serializerCollection.Add(FBType.ALT, new delSerializer(GetALTSerializer));
            serializerCollection.Add(FBType.ANALOGINPUT, new delSerializer(GetAnalogInputSerializer));
            serializerCollection.Add(FBType.STTG, new delSerializer(GetSTTGSerializer));
            serializerCollection.Add(FBType.SFR, new delSerializer(GetSFRSerializer));
            serializerCollection.Add(FBType.RSFF, new delSerializer(GetRSFFSerializer));
            serializerCollection.Add(FBType.SPULS, new delSerializer(GetSPULSSerializer));
            serializerCollection.Add(FBType.RPULS, new delSerializer(GetRPULSSerializer));
            serializerCollection.Add(FBType.HSC, new delSerializer(GetHSCSerializer));
            serializerCollection.Add(FBType.RAMP, new delSerializer(GetRAMPSerializer));
            serializerCollection.Add(FBType.ZRN, new delSerializer(GetZRNSerializer));
            serializerCollection.Add(FBType.PULS, new delSerializer(GetPulseOutputSerializer));
            serializerCollection.Add(FBType.PWM, new delSerializer(GetPWMSerializer));
            serializerCollection.Add(FBType.RCMP, new delSerializer(GetRCMPSerializer));
            serializerCollection.Add(FBType.CMP, new delSerializer(GetCMPSerializer));
            serializerCollection.Add(FBType.MSG, new delSerializer(GetMSGSerializer));
            serializerCollection.Add(FBType.ARAMP, new delSerializer(GetARAMPSerializer));
            serializerCollection.Add(FBType.SCRPT, new delSerializer(GetSCRPTSerializer));
            serializerCollection.Add(FBType.CNT, new delSerializer(GetCNTSerializer));
            serializerCollection.Add(FBType.SFRT, new delSerializer(GetSRFTSerializer));
            serializerCollection.Add(FBType.SPIR, new delSerializer(GetSPIRSerializer));
            serializerCollection.Add(FBType.HOURMETER, new delSerializer(GetHOURSerializer));
            serializerCollection.Add(FBType.InternalRelay, new delSerializer(GetInternalRelayOutputTerminalSerializer));
            serializerCollection.Add(FBType.WEEKTIMER, new delSerializer(GetWeeklyTimerSerailizer));
            serializerCollection.Add(FBType.YEARTIMER, new delSerializer(GetYearlyTimerSerializer));
            serializerCollection.Add(FBType.PLUG, new delSerializer(GetPlugSerailizer));
            serializerCollection.Add(FBType.SOCKET, new delSerializer(GetSocketSerailizer));
        }

        /// <summary>
        /// Used to allocate serializer for message Function Block
        /// </summary>
        /// <returns></returns>
        private FunctionBlockSerializer GetMSGSerializer()
        {
            return new SerializerMSG(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for HighSpeedCounter Function Block
        /// </summary>
        /// <returns></returns>
        private FunctionBlockSerializer GetHSCSerializer()
        {
            return new SerializerHighSpeedCounter(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for input function block from block list
        /// </summary>
        /// <returns>An Input Serializer Object</returns>
        private FunctionBlockSerializer GetInputSerializer()
        {            
            return new SerializerInput(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for output function block from block list
        /// </summary>
        /// <returns>An Output Serializer Object</returns>
        private FunctionBlockSerializer GetOutputSerializer()
        {            
            return new SerializerOutput(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for AND function block from block list
        /// </summary>
        /// <returns>An AND Serializer Object</returns>
        private FunctionBlockSerializer GetANDSerializer()
        {            
            return new SerializerAND(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for NAND function block from block list
        /// </summary>
        /// <returns>an NAND Serializer Object</returns>
        private FunctionBlockSerializer GetNANDSerializer()
        {            
            return new SerializerNAND(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for OR function block from block list
        /// </summary>
        /// <returns>An OR Serializer Object</returns>
        private FunctionBlockSerializer GetORSerializer()
        {            
            return new SerializerOR(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for NOR function block from block list
        /// </summary>
        /// <returns>An NOR Serializer Object</returns>
        private FunctionBlockSerializer GetNORSerializer()
        {
            return new SerializerNOR(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for XOR function block from block list
        /// </summary>
        /// <returns>An XOR Serializer Object</returns>
        private FunctionBlockSerializer GetXORSerializer()
        {
            return new SerializerXOR(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for XNOR function block from block list
        /// </summary>
        /// <returns>An XNOR Serializer Object</returns>
        private FunctionBlockSerializer GetXNORSerializer()
        {
            return new SerializerXNOR(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for Counter function block from block list
        /// </summary>
        /// <returns>An CounterSerializer Object</returns>
        private FunctionBlockSerializer GetUpDownCounterSerializer()
        {
            return new SerializeUpDownCounter(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for NOT function block from block list
        /// </summary>
        /// <returns>an NOT Serializer Object</returns>
        private FunctionBlockSerializer GetNOTSerializer()
        {            
            return new SerializerNOT(symbolTable);
        }





        /// <summary>
        /// Used to allocate serializer for TruthTable function block from block list
        /// </summary>
        /// <returns>TruthTable Serializer Object</returns>
        private FunctionBlockSerializer GetTruthTableSerializer()
        {            
            return new SerializerTruthTable(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for SOTD function block from block list
        /// </summary>
        /// <returns>An SOTD Serializer Object</returns>
        private FunctionBlockSerializer GetSOTDSerializer()
        {            
            return new SerializerSOTD(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for SOTU function block from block list
        /// </summary>
        /// <returns>An SOTU Serializer Object</returns>
        private FunctionBlockSerializer GetSOTUSerializer()
        {            
            return new SerializerSOTU(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for OnDelay function block from block list
        /// </summary>
        /// <returns>An OnDelay Serializer Object</returns>
        private FunctionBlockSerializer GetTIMODSerializer()
        {
            return new SerializerTIMOD(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for OffDelay function block from block list
        /// </summary>
        /// <returns>An OffDelay Serializer Object</returns>
        private FunctionBlockSerializer GetTIMOUSerializer()
        {
            return new SerializerTIMOU(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for Down function block from block list
        /// </summary>
        /// <returns>DownSerializer Object</returns>
        private FunctionBlockSerializer GetTIMDSerializer()
        {
            return new SerializerTIMD(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for Up function block from block list
        /// </summary>
        /// <returns>UpSerializer Object</returns>
        private FunctionBlockSerializer GetTIMUSerializer()
        {
            return new SerializerTIMU(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for Up function block from block list
        /// </summary>
        /// <returns>Up Serializer Object</returns>
        private FunctionBlockSerializer GetTIMCUSerializer()
        {
            return new SerializerTIMCU(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for DateTime Interrupt Timer Function block
        /// </summary>
        /// <returns></returns>
        private FunctionBlockSerializer GetDTIMSerializer()
        {
            return new SerializerDTIM(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for Alternate Switch function block from block list
        /// </summary>
        /// <returns>An Alternate Switch Serializer Object</returns>
        private FunctionBlockSerializer GetALTSerializer()
        {            
            return new SerializerAlternateSwitch(symbolTable);
        }





        /// <summary>
        /// Used to allocate serializer for Analog Input function block from block list
        /// </summary>
        /// <returns>Analog Input Serializer Object</returns>
        private FunctionBlockSerializer GetAnalogInputSerializer()
        {            
            return new SerializerAnalogInput(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for Self Terminating Timer Generator function block from block list
        /// </summary>
        /// <returns>STTG Serializer Object</returns>
        private FunctionBlockSerializer GetSTTGSerializer()
        {            
            return new SerializerSTTG(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for RSFF function block from block list
        /// </summary>
        /// <returns>RSFFSerializer Object</returns>
        private FunctionBlockSerializer GetRSFFSerializer()
        {            
            return new SerializerRSFF(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for SPULS function block from block list
        /// </summary>
        /// <returns>SPULSSerializer Object</returns>
        private FunctionBlockSerializer GetSPULSSerializer()
        {            
            return new SerializerSingleShotPulse(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for RPULS function block from block list
        /// </summary>
        /// <returns>RPULSSerializer Object</returns>
        private FunctionBlockSerializer GetRPULSSerializer()
        {
            return new SerializerRPULS(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for SFR function block from block list
        /// </summary>
        /// <returns>SFRSerializer Object</returns>
        private FunctionBlockSerializer GetSFRSerializer()
        {            
            return new SerializerSFR(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for Ramp Pulse Output function block from block list
        /// </summary>
        /// <returns>RampPulseOutput Serializer Object</returns>
        private FunctionBlockSerializer GetRAMPSerializer()
        {
            return new SerializerRampPulseOutput(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for Zero Return function block from block list
        /// </summary>
        /// <returns>Zero Return Serializer Object</returns>
        private FunctionBlockSerializer GetZRNSerializer()
        {
            return new SerializerZeroReturn(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for SCRPT function block from block list
        /// </summary>
        /// <returns>SCRPT Serializer Object</returns>
        private FunctionBlockSerializer GetSCRPTSerializer()
        {            
            return new SerializerSCRPT(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for RCMP function block from block list
        /// </summary>
        /// <returns>RCMPSerializer Object</returns>
        private FunctionBlockSerializer GetRCMPSerializer()
        {
            return new SerializerRCMP(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for CMP function block from block list
        /// </summary>
        /// <returns>CMPSerializer Object</returns>
        private FunctionBlockSerializer GetCMPSerializer()
        {
            return new SerializerCMP(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for Counter function block from block list
        /// </summary>
        /// <returns>Counter Serializer Object</returns>
        private FunctionBlockSerializer GetCNTSerializer()
        {
            return new SerializerAddingCounter(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for Pulse Output function block from block list
        /// </summary>
        /// <returns>Pulse Output Serializer Object</returns>
        private FunctionBlockSerializer GetPulseOutputSerializer()
        {
            return new SerializerPulseOutput(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for Pulse Width Modulation function block from block list
        /// </summary>
        /// <returns>Pulse Width Modulation Serializer Object</returns>
        private FunctionBlockSerializer GetPWMSerializer()
        {
            return new SerializerPulseWidthModulation(symbolTable);
        }

        /// <summary>
        /// This function returns a serializer for Internal relay output function block
        /// </summary>
        /// <returns>An internal relay output serializer instance</returns>
        private FunctionBlockSerializer GetInternalRelayOutputTerminalSerializer()
        {
            return new SerializerInternalRelay(symbolTable);
        }

        /// <summary>
        /// This function returns a serializer for shift register terminal function block
        /// </summary>
        /// <returns>An shift register terminal serializer instance</returns>
        private FunctionBlockSerializer GetSRFTSerializer()
        {
            return new SerializerShiftRegisterTerminal(symbolTable);
        }

        /// <summary>
        /// This function returns a serializer for special internal relay terminal function block
        /// </summary>
        /// <returns>An special internal relay terminal serializer instance</returns>
        private FunctionBlockSerializer GetSPIRSerializer()
        {
            return new SerializerSpecialInternalRelayInputTerminal(symbolTable);
        }

        /// <summary>
        /// This function returns a serializer for operating hour meter 
        /// </summary>
        /// <returns>An special operating hour meter serializer instance</returns>
        private FunctionBlockSerializer GetHOURSerializer()
        {
            return new SerializerHOUR(symbolTable);
        }

        /// <summary>
        /// This function returns a serializer for Weekly timer
        /// </summary>
        /// <returns>An Weekly timer serializer instance</returns>
        private FunctionBlockSerializer GetWeeklyTimerSerailizer()
        {
            return new SerializerWeeklyTimer(symbolTable);
        }

        /// <summary>
        /// This function returns a serializer for Yearly timer
        /// </summary>
        /// <returns>An yearly timer serializer instance</returns>
        private FunctionBlockSerializer GetYearlyTimerSerializer()
        {
            return new SerializerYearlyTimer(symbolTable);
        }

        /// <summary>
        /// Used to allocate serializer for Advance Ramp function block from block list
        /// </summary>
        /// <returns>Advance Ramp Serializer Object</returns>
        private FunctionBlockSerializer GetARAMPSerializer()
        {
            return new SerializerAdvanceRampPulseOutput(symbolTable);
        }

        /// <summary>
        /// This function returns a serializer for Plug
        /// </summary>
        /// <returns>A Plug serializer instance</returns>
        private FunctionBlockSerializer GetPlugSerailizer()
        {
            return new SerializerPlug(symbolTable);
        }

        /// <summary>
        /// This function returns a serializer for Socket
        /// </summary>
        /// <returns>A Socket serializer instance</returns>
        private FunctionBlockSerializer GetSocketSerailizer()
        {
            return new SerializerSocket(symbolTable);
        }

        #endregion

        #region Internals

        /// <summary>
        /// Property of a single instance of serializer
        /// </summary>
        public static FBDSerializeObjectCreator Instance
        {
            // The instance and its map are built on the first read of this property, not when the
            // type loads.
            get
            {
                if (instance == null)
                {
                    instance = new FBDSerializeObjectCreator();
                }
                return instance;
            }
        }

        /// <summary>
        /// Used to allocate serializer for Data Storage Terminal function Block
        /// </summary>
        /// <returns></returns>
        private FunctionBlockSerializer GetDLOGSerializer()
        {
            // Both DLOG and DTrace are mapped here.
            return new SerializerLogging(symbolTable);
        }

        #endregion
    }
}
