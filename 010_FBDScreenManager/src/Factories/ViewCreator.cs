/*
 * Builds the on-screen view object for a diagram entity, chosen by the entity's function-block
 * type. The constructor fills a dictionary that maps each FBType value to a delegate.
 * GetViewInstance looks up the entity's FunctionBlockType in that dictionary and calls the
 * delegate with the entity. Each delegate target casts the entity with `as` to one concrete data
 * class and passes the result to the constructor of the matching view class. The entity's runtime
 * class must therefore agree with its FunctionBlockType. A shared instance is created on first use
 * through Instance, and each instance fills its table once and does not change it afterwards.
 */
#region NameSpaces.

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FBCommonInterfaces;
using FBDScreenManager.Counters;
using FBDScreenManager.Wire;
using FBDDataClasses;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDScreenManager.BasicFunctions;
using FBDScreenManager.Timers.DelayTimers;
using FBDScreenManager.AnalogFunctionBlocks;
using FBDScreenManager.SpecialFunctionBlock;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDScreenManager.Timers;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters;
using FBDDataClasses.SpecialFunctionBlocks;
using FBDDataClasses.Timers.DelayTimers;
using CommonEnumerations = FBD.CommonEnumerations;
#endregion

namespace FBDScreenManager.Factories
{
    /// <summary>
    /// Factory that turns an IFBEntity into the IFBEntityView that draws it. The mapping is kept in
    /// a per-instance dictionary, so the shared Instance and any instance built with the public
    /// constructor each hold their own copy of the same table.
    /// </summary>
    public class ViewCreator
    {
        #region Data Members
        /// <summary>
        /// Signature shared by every private Get...View method below, so that all of them fit in
        /// one dictionary as values and can be called the same way from GetViewInstance.
        /// </summary>
        private delegate FBCommonInterfaces.IFBEntityView delFunctionBlockProvider(FBCommonInterfaces.IFBEntity entity);
        /// <summary>
        /// Lookup table from block type to view builder. It is filled only by BuildViewCollection
        /// during construction and is read-only after that. Each FBType key can appear at most
        /// once.
        /// </summary>
        private Dictionary<CommonEnumerations.FBType, delFunctionBlockProvider> viewCreatorCollection = new Dictionary<CommonEnumerations.FBType, delFunctionBlockProvider>();

        #endregion

        #region Constructor
        /// <summary>
        /// Public constructor that builds a complete, independent lookup table; code inside this
        /// assembly can instead share the single Instance.
        /// </summary>
        public ViewCreator()
        {
            // The table must be filled before GetViewInstance is called; otherwise every lookup
            // would fail and throw the "Invalid Entity" exception.
            BuildViewCollection();
        }
        #endregion

        /// <summary>
        /// Shared factory for code inside this assembly. The first read creates the instance and
        /// stores it in the static field, and later reads return that same object.
        /// </summary>
        internal static ViewCreator Instance
        {
            get
            {
               // The null check makes creation lazy, so the dictionary for the shared instance is
               // built only on the first call rather than when the type loads.
               if ( instance == null )
               {
                   instance = new ViewCreator();
               }
                return instance;
            }
        }
        /// <summary>
        /// Backing field for Instance. It stays null until the first read of the property.
        /// </summary>
        static ViewCreator instance = null;
        #region Public Interfaces
        /// <summary>
        /// Returns a new view object for the given entity on every call, because each delegate
        /// constructs a fresh view. Two calls with the same entity therefore give two distinct view
        /// objects. A null entity fails at the FunctionBlockType read with a NullReferenceException
        /// before any lookup is made.
        /// </summary>
        public FBCommonInterfaces.IFBEntityView GetViewInstance( FBCommonInterfaces.IFBEntity entity) 
        {
            // ContainsKey is checked first so that an unregistered type raises the descriptive
            // "Invalid Entity" exception instead of the KeyNotFoundException the indexer would
            // throw.
            if (this.viewCreatorCollection.ContainsKey( entity.FunctionBlockType ) )
            {
                // Calls the registered delegate directly with the entity. For example, an entity
                // whose FunctionBlockType is AND reaches GetANDView, which returns an ANDView
                // built on the entity cast to FBAND.
                return this.viewCreatorCollection[entity.FunctionBlockType](entity);
            }
            else
            {
                // Reached for any FBType value that BuildViewCollection does not register, so a
                // new block type needs an entry there before any view can be made for it.
                throw new Exception("Invalid Entity");
            }
        }
        #endregion
        
        #region Private Functions
        /// <summary>
        /// Registers one builder per supported FBType. Dictionary.Add throws ArgumentException when
        /// a key is added twice, so a repeated FBType in this list makes the constructor fail, and
        /// the Instance property with it.
        /// </summary>
        private void BuildViewCollection()
        {
            // The method names in these registrations need not match the enum names exactly. For
            // example, OUTPUT uses GetOutPutView, CUD uses GetUpDownCounterView and RSFF uses
            // GetFBRSFFView, so check the method name when you change a mapping.
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.INPUT, new delFunctionBlockProvider(GetInputView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.OUTPUT, new delFunctionBlockProvider(GetOutPutView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.AND, new delFunctionBlockProvider(GetANDView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.NAND, new delFunctionBlockProvider(GetNANDView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.OR, new delFunctionBlockProvider(GetORView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.NOR, new delFunctionBlockProvider(GetNORView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.XOR, new delFunctionBlockProvider(GetXORView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.XNOR, new delFunctionBlockProvider(GetXNORView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.NOT, new delFunctionBlockProvider(GetNotView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.SOTD, new delFunctionBlockProvider(GetSOTDView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.SOTU, new delFunctionBlockProvider(GetSOTUView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.CUD, new delFunctionBlockProvider(GetUpDownCounterView));
            // LINE entities are connections between blocks, and they are handed to WireView. Wires
            // therefore go through the same factory as the function blocks.
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.LINE, new delFunctionBlockProvider(GetLineView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.TRUTHTABLE, new delFunctionBlockProvider(GetTruthTableView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.DTIM, new delFunctionBlockProvider(GetDTIMView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.ALT, new delFunctionBlockProvider(GetALTView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.MSG, new delFunctionBlockProvider(GetMSGView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.DLOG, new delFunctionBlockProvider(GetDLOGView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.DTrace, new delFunctionBlockProvider(GetDTraceView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.ANALOGINPUT, new delFunctionBlockProvider(GetAnalogInputView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.STTG, new delFunctionBlockProvider(GetSTTGView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.SFR, new delFunctionBlockProvider(GetSFRView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.RSFF, new delFunctionBlockProvider(GetFBRSFFView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.HSC, new delFunctionBlockProvider(GetHSCView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.SPULS, new delFunctionBlockProvider(GetSPULSView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.RPULS, new delFunctionBlockProvider(GetRPULSView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.TIMOU, new delFunctionBlockProvider(GetTIMOUView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.TIMOD, new delFunctionBlockProvider(GetTIMODView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.TIMU, new delFunctionBlockProvider(GetTIMUView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.TIMD, new delFunctionBlockProvider(GetTIMDView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.TIMCU, new delFunctionBlockProvider(GetTIMCUView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.RAMP, new delFunctionBlockProvider(GetRAMPView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.ZRN, new delFunctionBlockProvider(GetZRNView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.SCRPT, new delFunctionBlockProvider(GetSCRPTView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.CMP, new delFunctionBlockProvider(GetFBCMPView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.RCMP, new delFunctionBlockProvider(GetFBRCMPView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.ARAMP, new delFunctionBlockProvider(GetARAMPView));
            // PULS is built by GetPluseOutputView, which creates a PulseOutputView. PULS, SPULS
            // and RPULS each map to a different builder and view class.
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.PULS, new delFunctionBlockProvider(GetPluseOutputView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.PWM, new delFunctionBlockProvider(GetPWMView));
            // CNT produces an AddingCounterView taken from the BasicFunctions namespace. CUD
            // produces an UpDownCounterView taken from the Counters namespace.
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.CNT, new delFunctionBlockProvider(GetCNTView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.SFRT, new delFunctionBlockProvider(GetShiftRegisterTerminalView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.SPIR, new delFunctionBlockProvider(GetSpecialInternalRelayInputTerminalView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.HOURMETER, new delFunctionBlockProvider(GetHOURView));
            // The InternalRelay key is served by GetInternalRelayOutputTerminalView, which builds
            // an InternalRelayView. SPIR, on the other hand, builds the special internal relay
            // input terminal view.
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.InternalRelay, new delFunctionBlockProvider(GetInternalRelayOutputTerminalView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.YEARTIMER, new delFunctionBlockProvider(GetYearView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.WEEKTIMER, new delFunctionBlockProvider(GetWeekView));

            // PLUG and SOCKET are registered separately from the block types above. Both are built
            // by views in the BasicFunctions namespace on top of data classes of the same names.
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.PLUG, new delFunctionBlockProvider(GetPlugView));
            this.viewCreatorCollection.Add(CommonEnumerations.FBType.SOCKET, new delFunctionBlockProvider(GetSocketView));
        }

        /// <summary>
        /// Each builder below uses `as`, so an entity whose class does not match the registered
        /// type gives null here instead of an exception. The view constructor then receives that
        /// null.
        /// </summary>
        private FBCommonInterfaces.IFBEntityView GetHSCView( FBCommonInterfaces.IFBEntity entity )
        {
            return new FBDScreenManager.SpecialFunctionBlock.HighSpeedCounterView(entity as FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.HighSpeedCounter);
        }
        /// <summary>
        /// Builds the view for plain input terminals from the entity cast to the Input data class.
        /// </summary>
        private FBCommonInterfaces.IFBEntityView GetInputView(FBCommonInterfaces.IFBEntity entity)
        {
            // The data class comes from the FunctionaBlocks.BasicBlocks namespace, spelled as it
            // stands. Plug and Socket, further down, use the
            // BasicDrawing.FunctionalBlocks.BasicBlocks namespace instead.
            return new FBDScreenManager.BasicFunctions.InputView(entity as FBDDataClasses.FunctionaBlocks.BasicBlocks.Input);
        }
        private FBCommonInterfaces.IFBEntityView GetOutPutView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.OutputView(entity as FBDDataClasses.FunctionaBlocks.BasicBlocks.Output);
        }
        private FBCommonInterfaces.IFBEntityView GetANDView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.ANDView(entity as FBDDataClasses.FunctionaBlocks.BasicBlocks.FBAND);
        }
        private FBCommonInterfaces.IFBEntityView GetNANDView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.NANDView(entity as FBDDataClasses.FunctionaBlocks.BasicBlocks.NAND);
        }
        private FBCommonInterfaces.IFBEntityView GetORView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.ORView(entity as FBDDataClasses.FunctionaBlocks.BasicBlocks.FBOR);
        }
        private FBCommonInterfaces.IFBEntityView GetNORView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.NORView(entity as FBDDataClasses.FunctionaBlocks.BasicBlocks.FBNOR);
        }
        private FBCommonInterfaces.IFBEntityView GetXORView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.XORView(entity as FBDDataClasses.FunctionaBlocks.BasicBlocks.FBXOR);
        }
        private FBCommonInterfaces.IFBEntityView GetXNORView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.XNORView(entity as FBDDataClasses.FunctionaBlocks.BasicBlocks.XNOR);
        }
        private FBCommonInterfaces.IFBEntityView GetNotView(FBCommonInterfaces.IFBEntity entity)
        {
            // FBNOT is named without a namespace and is resolved through the using directives at
            // the top of the file. The same holds for the other short data-class names used below,
            // such as FBDTIM and AlternateSwitch.
            return new FBDScreenManager.BasicFunctions.NOTView(entity as FBNOT);
        }
        private FBCommonInterfaces.IFBEntityView GetUpDownCounterView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.Counters.UpDownCounterView(entity as FBDDataClasses.Counters.UpDownCounter);
        }
        /// <summary>
        /// Casts to the Wire data class and wraps it in WireView, the view registered for LINE.
        /// </summary>
        private FBCommonInterfaces.IFBEntityView GetLineView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.Wire.WireView(entity as FBDDataClasses.Wire.Wire);
        }
        private FBCommonInterfaces.IFBEntityView GetTruthTableView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.TruthTableView(entity as FBDDataClasses.FunctionaBlocks.BasicBlocks.TruthTable);
        }
        private FBCommonInterfaces.IFBEntityView GetSOTDView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.SOTDView(entity as FBDDataClasses.FunctionaBlocks.BasicBlocks.FBSOTD);
        }
        private FBCommonInterfaces.IFBEntityView GetSOTUView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.SOTUView(entity as FBDDataClasses.FunctionaBlocks.BasicBlocks.FBSOTU);
        }
        private FBCommonInterfaces.IFBEntityView GetDTIMView(FBCommonInterfaces.IFBEntity entity)
        {
            // The DTIM block's view lives in BasicFunctions, not in the Timers namespace that
            // holds the delay timer views.
            return new FBDScreenManager.BasicFunctions.DTIMView(entity as FBDTIM);
        }
        private FBCommonInterfaces.IFBEntityView GetALTView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.AlternateSwitchView(entity as AlternateSwitch);
        }
        private FBCommonInterfaces.IFBEntityView GetMSGView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.SpecialFunctionBlock.MSGView(entity as FBMSG);
        }
        private FBCommonInterfaces.IFBEntityView GetAnalogInputView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.AnalogFunctionBlocks.AnalogInputView(entity as AnalogInput);
        }
        private FBCommonInterfaces.IFBEntityView GetSTTGView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.AnalogFunctionBlocks.STTGView(entity as FBSTTG);
        }
        private FBCommonInterfaces.IFBEntityView GetSFRView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.SpecialFunctionBlock.SFRView(entity as FBSFR);
        }
        private FBCommonInterfaces.IFBEntityView GetFBRSFFView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.SpecialFunctionBlock.RSFFView(entity as FBRSFF);
        }
        private FBCommonInterfaces.IFBEntityView GetSPULSView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.SPULSView(entity as FBSPULS);
        }
        private FBCommonInterfaces.IFBEntityView GetRPULSView(FBCommonInterfaces.IFBEntity entity)
        {
            // RPULS uses RPULSView from the Timers namespace. That view receives the entity cast
            // to FBRPULS and reads its OperationMode and CurrentValue entries when it draws.
            return new FBDScreenManager.Timers.RPULSView(entity as FBRPULS);
        }
        private FBCommonInterfaces.IFBEntityView GetCNTView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.AddingCounterView(entity as FBDDataClasses.Counters.AddingCounter);
        }
        private FBCommonInterfaces.IFBEntityView GetTIMODView(FBCommonInterfaces.IFBEntity entity)
        {
            // The five delay timer builders (TIMOD, TIMOU, TIMD, TIMU, TIMCU) all create their
            // views from Timers.DelayTimers, each from its own FB data class.
            return new FBDScreenManager.Timers.DelayTimers.TIMODView(entity as FBTIMOD);
        }
     

        private FBCommonInterfaces.IFBEntityView GetTIMOUView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.Timers.DelayTimers.TIMOUView(entity as FBTIMOU);
        }
       
   
        private FBCommonInterfaces.IFBEntityView GetTIMDView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.Timers.DelayTimers.TIMDView(entity as FBTIMD);
        }
      
   
        private FBCommonInterfaces.IFBEntityView GetTIMUView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.Timers.DelayTimers.TIMUView(entity as FBTIMU);
        }
       
     
        private FBCommonInterfaces.IFBEntityView GetTIMCUView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.Timers.DelayTimers.TIMCUView(entity as FBTIMCU);
        }
     
       
        private FBCommonInterfaces.IFBEntityView GetDLOGView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.DLOGView(entity as FBDLOG);
        }
        private FBCommonInterfaces.IFBEntityView GetDTraceView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.DTraceView(entity as FBDTRACE);
        }
        private FBCommonInterfaces.IFBEntityView GetRAMPView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.SpecialFunctionBlock.RAMPView(entity as FBRAMP);
        }
        private FBCommonInterfaces.IFBEntityView GetZRNView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.SpecialFunctionBlock.ZRNView(entity as FBZRN);
        }
        private FBCommonInterfaces.IFBEntityView GetSCRPTView(FBCommonInterfaces.IFBEntity entity)
        {
            // The SCRPT key casts the entity to FBSCRIPT, whose name is spelled differently from
            // the enum value.
            return new FBDScreenManager.SpecialFunctionBlock.SCRPTView(entity as FBSCRIPT);
        }
        private FBCommonInterfaces.IFBEntityView GetFBRCMPView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.SpecialFunctionBlock.RCMPView(entity as FBRCMP);
        }
        private FBCommonInterfaces.IFBEntityView GetFBCMPView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.SpecialFunctionBlock.CMPView(entity as FBCMP);
        }
        private FBCommonInterfaces.IFBEntityView GetPluseOutputView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.SpecialFunctionBlock.PulseOutputView(entity as FBPulseOutput);
        }
        private FBCommonInterfaces.IFBEntityView GetPWMView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.SpecialFunctionBlock.PWMView(entity as FBPWM);
        }
        private FBCommonInterfaces.IFBEntityView GetShiftRegisterTerminalView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.ShiftRegisterTerminalView(entity as FBShiftRegisterTerminal);
        }
        private FBCommonInterfaces.IFBEntityView GetSpecialInternalRelayInputTerminalView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.SpecialInternalRelayInputTerminalView(entity as FBSpecialInternalRelayInputTerminal);
        }
        private FBCommonInterfaces.IFBEntityView GetHOURView(FBCommonInterfaces.IFBEntity entity)
        {
            // The HOURMETER view comes from the BasicFunctions.Counters namespace and is built on
            // the entity cast to HourMeterCounter.
            return new FBDScreenManager.BasicFunctions.Counters.HOURView(entity as HourMeterCounter);
        }
        private FBCommonInterfaces.IFBEntityView GetYearView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.SpecialFunctionBlock.YearlyTimerView(entity as FBYearlyTimer);
        }
        private FBCommonInterfaces.IFBEntityView GetWeekView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.SpecialFunctionBlock.WeeklyTimerView(entity as FBWeeklyTimer);
        }
        private FBCommonInterfaces.IFBEntityView GetInternalRelayOutputTerminalView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.InternalRelayView(entity as FBInternalRelay);
        }
        private FBCommonInterfaces.IFBEntityView GetARAMPView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.SpecialFunctionBlock.ARAMPView(entity as FBARAMP);
        }
        private FBCommonInterfaces.IFBEntityView GetPlugView(FBCommonInterfaces.IFBEntity entity)
        {
            // The data classes are named here by their fully qualified names, in the same
            // namespace that the using directives import for the other BasicBlocks types.
            return new FBDScreenManager.BasicFunctions.PlugView(entity as FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Plug);
        }
        private FBCommonInterfaces.IFBEntityView GetSocketView(FBCommonInterfaces.IFBEntity entity)
        {
            return new FBDScreenManager.BasicFunctions.SocketView(entity as FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Socket);
        }
        
        #endregion

     
    }
}
