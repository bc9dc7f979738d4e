/*
 * Turns a function-block type ID into a new block placed at a given point. FBProvider is the
 * public singleton entry point. Each of its GetFBFunctionBlock overloads reduces its argument to
 * an FBType and calls FactoryFBEntities, which hands the request to the internal FBCreator
 * singleton. FBCreator reads the block's instruction info from the configuration data handler,
 * falling back to the info kept for an unsupported PLC, and then runs the constructor registered
 * for that info's block type. Any exception on that path is caught in FactoryFBEntities and
 * becomes a null result, so callers check for null rather than catch.
 */
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FBDDataClasses
{
    /// <summary>
    /// This class can be used to create the required FBEntities in the FBD
    /// Here any addition of newly supporting FB will act as an Extention point for the FBD, and there wont be any changes required in the FBD Original code
    /// </summary>
    [Serializable]
    public class FactoryFBEntities : IFactoryFBEntities
    {
        /// <summary>
        /// This function is used to return an entity of the wire
        /// </summary>
        /// <param name="startPoint"> It represents the start point of the Wire</param>
        /// <returns></returns>
        public IWire CreateWire(Point startPoint)
        {
            return null;
        }

        /// <summary>
        ///  This function is used to create an FB Entity which can be used to insert into the Datamodel(design)
        /// </summary>
        /// <param name="fbID"></param>
        /// <param name="startPosition"></param>
        /// <returns></returns>
        public IFunctionBlock CreateFunctionBlock(FBType fbID, Point startPosition)
        {
            // The try covers the ID check, both info lookups and the block's own constructor, so a
            // failure in any of them ends in the catch below.
            try
            {
                // FBCreator.Instance builds the creator and its dictionary on first use, so the
                // first block request also pays for registering every type.
                return FBCreator.Instance.GetFBInstance(fbID, startPosition);
            }
            catch (Exception ex)
            {
                // Only the message is written to the console and the exception is not rethrown, so
                // the caller sees a null block and no reason.
                Console.WriteLine(ex.Message);
            }
            // Reached only after an exception, because the try block returns on success.
            return null;
        }

        /// <summary>
        /// Passes isNewProject unchanged through FBCreator to the configuration data handler's
        /// ClearInstructionInfoForUnsupportedPLC, the same handler that GetFBInstance falls back
        /// to.
        /// </summary>
        public void ClearInstructionInfoForUnsupportedPLC(bool isNewProject)
        {
            FBCreator.Instance.ClearFBForUnSupportedPLC(isNewProject);
        }
    }

    /// <summary>
    /// This class is used to create new FB Instance on request.
    /// This class is mainly used to improvise memory usage. 
    /// It also helps in Design create and load time (As it wont be using reflection)
    /// </summary>
    [Serializable]
    class FBCreator
    {
        /// <summary>
        /// Set on the first read of Instance and reused afterwards, so BuildCollection runs once
        /// per creator.
        /// </summary>
        private static FBCreator _instance;
        /// <summary>
        /// Maps each supported FBType to the method that builds that block from its instruction
        /// info and position; filled by the constructor and only read by GetFBInstance.
        /// </summary>
        private Dictionary<FBType, delFunctionBlockProvider> fbCreatorCollection = new Dictionary<FBType, delFunctionBlockProvider>();

        /// <summary>
        /// Private so that the Instance property is the only way to obtain a creator.
        /// </summary>
        private FBCreator()
        {
            // If registration throws, the constructor fails, _instance stays null and the next
            // Instance read tries again.
            BuildCollection();
        }

        /// <summary>
        /// Example: FBType.AND with info available for the current PLC passes the registry check,
        /// fetches that info and returns a new FBAND at startPosition built with it.
        /// </summary>
        internal IFunctionBlock GetFBInstance(FBType fbID, Point startPosition)
        {
            // The requested ID is checked here, but the delegate below is chosen by the info's
            // FunctionBlockType, so the info must name a registered type or the indexer throws
            // KeyNotFoundException.
            if (fbCreatorCollection.ContainsKey(fbID))
            {
                // Info for the current PLC is tried first; a null result means the PLC has no
                // entry for this type.
                IFunctionBlockInfo  fbInfo = FBConfigurationManagement.FBConfigurationDataHandler.Instance.GetInstructionInfo(fbID);

                if (fbInfo == null)//If the instruction info is not available for the current PLC
                {
                    // If this fallback also yields null, reading FunctionBlockType below throws a
                    // NullReferenceException, which CreateFunctionBlock catches and turns into
                    // null.
                    fbInfo = FBConfigurationManagement.FBConfigurationDataHandler.Instance.GetInstructionInfoForUnsupportedPLC(fbID);
                }

                return fbCreatorCollection[fbInfo.FunctionBlockType].Invoke(fbInfo, startPosition);
            }
            // An unregistered ID, such as an int cast to FBType that matches no entry, ends here;
            // FactoryFBEntities catches this and returns null.
            throw new Exception("Invalid Function Block Id");
        }
        internal void ClearFBForUnSupportedPLC(bool isNewProject)
        {
            // Only forwards the flag; FBCreator keeps no per-PLC state of its own, so its
            // dictionary is unaffected.
            FBConfigurationManagement.FBConfigurationDataHandler.Instance.ClearInstructionInfoForUnsupportedPLC(isNewProject);
        }

        /// <summary>
        /// Registers 47 constructors, one per FBType. Dictionary.Add throws on a repeated key, so
        /// each type may appear only once. To support a new block, add a creator method below and
        /// register it here.
        /// </summary>
        private void BuildCollection()
        {
            // Each method group is converted to delFunctionBlockProvider, so every creator must
            // match that delegate's signature of instruction info and position returning an
            // IFunctionBlock.
            fbCreatorCollection.Add(FBType.INPUT, GetInputInstance);
            fbCreatorCollection.Add(FBType.OUTPUT, GetOutPutInstance);
            fbCreatorCollection.Add(FBType.AND, GetANDInstance);
            fbCreatorCollection.Add(FBType.NAND, GetNANDInstance);
            fbCreatorCollection.Add(FBType.OR, GetORInstance);
            fbCreatorCollection.Add(FBType.NOR, GetNORInstance);
            fbCreatorCollection.Add(FBType.XOR, GetXORInstance);
            fbCreatorCollection.Add(FBType.XNOR, GetXNORInstance);
            fbCreatorCollection.Add(FBType.CUD, GetUpDownCounterInstance);
            fbCreatorCollection.Add(FBType.DLOG, GetDlogInstance);
            fbCreatorCollection.Add(FBType.NOT, GetNOTInstance);
            fbCreatorCollection.Add(FBType.TRUTHTABLE, GetTruthTableInstance);
            fbCreatorCollection.Add(FBType.SOTD, GetSOTDInstance);
            fbCreatorCollection.Add(FBType.SOTU, GetSOTUInstance);
            fbCreatorCollection.Add(FBType.MSG, GetMSGInstance);
            fbCreatorCollection.Add(FBType.ANALOGINPUT, GetAnalogInputInstance);
            fbCreatorCollection.Add(FBType.STTG, GetSTTGInstance);
            fbCreatorCollection.Add(FBType.ALT, GetALTInstance);
            fbCreatorCollection.Add(FBType.DTIM, GetDTIMInstance);
            fbCreatorCollection.Add(FBType.DTrace, GetDTraceInstance);
            fbCreatorCollection.Add(FBType.SPULS, GetSPULSInstance);
            fbCreatorCollection.Add(FBType.RPULS, GetRPULSInstance);
            fbCreatorCollection.Add(FBType.SFR, GetSFRInstance);
            // The five TIM types each map to their own class under Timers.DelayTimers.
            fbCreatorCollection.Add(FBType.TIMOU, GetTIMOUDelayTimerInstance);
            fbCreatorCollection.Add(FBType.TIMOD, GetTIMODDelayTimerInstance);
            fbCreatorCollection.Add(FBType.TIMU, GetTIMUDelayTimerInstance);
            fbCreatorCollection.Add(FBType.TIMD, GetTIMDDelayTimerInstance);
            fbCreatorCollection.Add(FBType.TIMCU, GetTIMCUDelayTimerInstance);
            fbCreatorCollection.Add(FBType.RSFF, GetRSFFInstance);
            fbCreatorCollection.Add(FBType.HSC, GetHSCInstance);
            fbCreatorCollection.Add(FBType.RAMP, GetRAMPInstance);
            fbCreatorCollection.Add(FBType.ZRN, GetZRNInstance);
            fbCreatorCollection.Add(FBType.SCRPT, GetSCRPTInstance);
            fbCreatorCollection.Add(FBType.RCMP, GetRCMPInstance);
            fbCreatorCollection.Add(FBType.CMP, GetCMPInstance);
            fbCreatorCollection.Add(FBType.ARAMP, GetARAMPInstance);
            // PULS is built as FBPulseOutput by GetPluseOutputInstance; the method name is used as
            // it stands.
            fbCreatorCollection.Add(FBType.PULS, GetPluseOutputInstance);
            fbCreatorCollection.Add(FBType.PWM, GetPWMInstance);
            // CNT is built as Counters.AddingCounter, while CUD above maps to
            // Counters.UpDownCounter.
            fbCreatorCollection.Add(FBType.CNT, GetAddingCounterInstance);
            fbCreatorCollection.Add(FBType.SFRT, GetShiftRregisterTerminalsInstance);
            fbCreatorCollection.Add(FBType.SPIR, GetSpecialInternalRelayInputTerminalsInstance);
            fbCreatorCollection.Add(FBType.HOURMETER, GetHOURInstance);
            fbCreatorCollection.Add(FBType.InternalRelay, GetInternalRelayOutputTerminalInstance);
            fbCreatorCollection.Add(FBType.YEARTIMER, GetYearInstance);
            fbCreatorCollection.Add(FBType.WEEKTIMER, GetWeekInstance);
            fbCreatorCollection.Add(FBType.PLUG, GetPlugInstance);
            fbCreatorCollection.Add(FBType.SOCKET, GetSocketInstance);
        }

        #region Creator Function(delegate class)

        /// <summary>
        /// Each creator below passes startPosition and fbInfo straight to a single block
        /// constructor and does nothing else; the dictionary decides which one runs.
        /// </summary>
        private IFunctionBlock GetHSCInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.HighSpeedCounter(startPosition, fbInfo);
        }
        private IFunctionBlock GetInputInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new FunctionaBlocks.BasicBlocks.Input(startPosition, fbInfo);
        }
        private IFunctionBlock GetOutPutInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new FunctionaBlocks.BasicBlocks.Output(startPosition, fbInfo);
        }
        private IFunctionBlock GetNORInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new FunctionaBlocks.BasicBlocks.FBNOR(startPosition, fbInfo);
        }
        private IFunctionBlock GetXORInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new FunctionaBlocks.BasicBlocks.FBXOR(startPosition, fbInfo);
        }
        private IFunctionBlock GetXNORInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new FunctionaBlocks.BasicBlocks.XNOR(startPosition, fbInfo);
        }
        private IFunctionBlock GetORInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new FunctionaBlocks.BasicBlocks.FBOR(startPosition, fbInfo);
        }
        private IFunctionBlock GetANDInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new FunctionaBlocks.BasicBlocks.FBAND(startPosition, fbInfo);
        }
        private IFunctionBlock GetNANDInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new FunctionaBlocks.BasicBlocks.NAND(startPosition, fbInfo);
        }
        private IFunctionBlock GetUpDownCounterInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new Counters.UpDownCounter(startPosition, fbInfo);
        }
        private IFunctionBlock GetDlogInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.BasicBlocks.FBDLOG(startPosition, fbInfo);
        }       
        private IFunctionBlock GetTruthTableInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new FunctionaBlocks.BasicBlocks.TruthTable(startPosition, fbInfo);
        }      
        private IFunctionBlock GetAnalogInputInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput(startPosition, fbInfo);
        }
        private IFunctionBlock GetSTTGInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBSTTG(startPosition, fbInfo);
        }     
        private IFunctionBlock GetNOTInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.BasicBlocks.FBNOT(startPosition, fbInfo);
        }       
        private IFunctionBlock GetSOTDInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new FunctionaBlocks.BasicBlocks.FBSOTD(startPosition, fbInfo);
        }        
        private IFunctionBlock GetSOTUInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new FunctionaBlocks.BasicBlocks.FBSOTU(startPosition, fbInfo);
        }
        private IFunctionBlock GetTIMODDelayTimerInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new Timers.DelayTimers.FBTIMOD(startPosition, fbInfo);
        }
        private IFunctionBlock GetTIMOUDelayTimerInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new Timers.DelayTimers.FBTIMOU(startPosition, fbInfo);
        }
        private IFunctionBlock GetTIMDDelayTimerInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new Timers.DelayTimers.FBTIMD(startPosition, fbInfo);
        }        
        private IFunctionBlock GetTIMUDelayTimerInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new Timers.DelayTimers.FBTIMU(startPosition, fbInfo);
        }
        private IFunctionBlock GetTIMCUDelayTimerInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new Timers.DelayTimers.FBTIMCU(startPosition, fbInfo);
        }
        private IFunctionBlock GetDTIMInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTIM(startPosition, fbInfo);
        }
        private IFunctionBlock GetMSGInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.BasicBlocks.FBMSG(startPosition, fbInfo);
        }
        private IFunctionBlock GetSPULSInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.BasicBlocks.FBSPULS(startPosition, fbInfo);
        }
        private IFunctionBlock GetRPULSInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new FBRPULS(startPosition, fbInfo);
        }       
        private IFunctionBlock GetDTraceInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTRACE(startPosition, fbInfo);
        }
        private IFunctionBlock GetSFRInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBSFR(startPosition, fbInfo);
        }
        private IFunctionBlock GetRSFFInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBRSFF(startPosition, fbInfo);
        }
        private IFunctionBlock GetALTInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.BasicBlocks.AlternateSwitch(startPosition, fbInfo);
        }
        private IFunctionBlock GetRCMPInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new SpecialFunctionBlocks.FBRCMP(startPosition, fbInfo);
        }
        private IFunctionBlock GetSCRPTInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBSCRIPT(startPosition, fbInfo);
        }
        private IFunctionBlock GetAddingCounterInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new Counters.AddingCounter(startPosition, fbInfo);
        }
        private IFunctionBlock GetRAMPInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBRAMP(startPosition, fbInfo);
        }
        private IFunctionBlock GetZRNInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBZRN(startPosition, fbInfo);
        }
        private IFunctionBlock GetCMPInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new SpecialFunctionBlocks.FBCMP(startPosition, fbInfo);
        }
        private IFunctionBlock GetPluseOutputInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBPulseOutput(startPosition, fbInfo);
        }
        private IFunctionBlock GetPWMInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBPWM(startPosition, fbInfo);
        }
        private IFunctionBlock GetHOURInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.Counters.HourMeterCounter(startPosition, fbInfo);
        }
        private IFunctionBlock GetYearInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBYearlyTimer(startPosition, fbInfo);
        }
        private IFunctionBlock GetWeekInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBWeeklyTimer(startPosition, fbInfo);
        }
        private IFunctionBlock GetShiftRregisterTerminalsInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.BasicBlocks.FBShiftRegisterTerminal(startPosition, fbInfo);
        }
        private IFunctionBlock GetSpecialInternalRelayInputTerminalsInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.BasicBlocks.FBSpecialInternalRelayInputTerminal(startPosition, fbInfo);
        }
        private IFunctionBlock GetInternalRelayOutputTerminalInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.BasicBlocks.FBInternalRelay(startPosition, fbInfo);
        }

        private IFunctionBlock GetARAMPInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBARAMP(startPosition, fbInfo);
        }

        private IFunctionBlock GetPlugInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.BasicBlocks.Plug(startPosition, fbInfo);
        }
        private IFunctionBlock GetSocketInstance(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return new BasicDrawing.FunctionalBlocks.BasicBlocks.Socket(startPosition, fbInfo);
        }

        #endregion

        #region Internal properties
        /// <summary>
        /// Creates the creator lazily on first access; later reads return the same object and reuse
        /// its dictionary.
        /// </summary>
        internal static FBCreator Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FBCreator();
                }
                return _instance;
            }
        }
        #endregion
    }

    /// <summary>
    /// This class provides Function blocks to FBD
    /// The Instances will be created by this FBProvider class based on the IDs as requested
    /// For mantaining a single instance across multiple containers, class is designed with singleton pattern
    /// </summary>
    [Serializable]
    public class FBProvider
    {
        private static FBProvider _instance;
        /// <summary>
        /// Always the FactoryFBEntities built in the constructor, so every block request passes
        /// through its try/catch.
        /// </summary>
        private IFactoryFBEntities fbFactory;

        private FBProvider()
        {
            // Building the factory does not touch FBCreator, so the type registry is built only on
            // the first block request.
            fbFactory = new FactoryFBEntities();
        }

        /// <summary>
        ///  It is used to remove the FB Instruction information from FBD supported list which donot supported by plc.
        /// </summary>
        /// <param name="isNew"></param>
        public void ClearFBListForUnSupportedPLC(bool isNew)
        {
            // Goes through FactoryFBEntities and FBCreator to the configuration data handler;
            // isNew is passed unchanged.
            fbFactory.ClearInstructionInfoForUnsupportedPLC(isNew);
        }

        /// <summary>
        /// This method is used to create new instance of FB ID which passed
        /// </summary>
        /// <param name="functionBlockID">This indicates the id of the FB which had to be created</param>
        /// <returns></returns>
        public IFunctionBlock GetFBFunctionBlock(int functionBlockID, Point startPoint)
        {
            // Any int converts to FBType without a check; a value with no registered creator ends
            // as an exception inside FBCreator, so this overload returns null rather than
            // throwing.
            FBType fbID = (FBType)functionBlockID;
            return CreateNewFBInstance(fbID, startPoint);
        }


        public IFunctionBlock GetFBFunctionBlock(FBType fbID, Point startPoint)
        {
            // Same path as the int overload without the cast.
            return CreateNewFBInstance(fbID, startPoint);
        }


        public IFunctionBlock GetFBFunctionBlock(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            // Only FunctionBlockType is read from fbInfo, so fbInfo must not be null; the new
            // block gets the info FBCreator looks up again, not this object.
            return CreateNewFBInstance(fbInfo.FunctionBlockType, startPosition);
        }
        public IFBEntity GetWire(Point startPoint)
        {
            return CreateNewWireInstance(startPoint);
        }

        #region Internal Properties
        /// <summary>
        /// Lazily created singleton shared by all callers; the first read also builds the factory.
        /// </summary>
        public static FBProvider Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FBProvider();
                }
                return _instance;
            }
        }
        #endregion

        #region Private functions
        /// <summary>
        /// All three GetFBFunctionBlock overloads funnel through here.
        /// </summary>
        private IFunctionBlock CreateNewFBInstance(FBType fbID, Point startPosition)
        {
            return fbFactory.CreateFunctionBlock(fbID, startPosition);
        }
        private IWire CreateNewWireInstance(Point startPoint)
        {
            return fbFactory.CreateWire(startPoint);
        }


        #endregion


    }
}
