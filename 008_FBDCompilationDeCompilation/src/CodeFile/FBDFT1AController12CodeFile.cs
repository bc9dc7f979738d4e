using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;

namespace FBDCompilationDeCompilation.CodeFile
{
    /// <summary>
    /// Table sizes and limits for the 12K controller, which are smaller than those of the other
    /// FT1A controllers.
    /// </summary>
    public class FBDFT1AController12CodeFile : FBDCodeFile
    {
        /// <summary>
        /// Contructor.
        /// </summary>
        /// <param name="diagram">The circuit diagram which needs to code generated.</param>
        public FBDFT1AController12CodeFile(ICircuitDiagram diagram,
             IPlc plc)
            : base(diagram, plc)
        {

        }

       

        /// <summary>
        /// This method calculate all the size for the PLC Data controller 12K
        /// </summary>
        public override void InitDataStructureSizeSpecificToPLC()
        {
            //PLC Data Strucutre for FT1A PLC instruction code
            //PLC Header Area
            hearderAreaSize = 48;
            //PLC Function Area Setting
            functionalAreaSettingSize = 320;
            //PLC Timer Data
            timerTableSize = 200;
            //PLC Counter Data
            counterTableSize = 200;
            //PLC Analog Input Settings
            analogInputSettingsSize = 8;
            //PLC BlockAddress Status
            fbAddressTableSize = 800;
            //PLC BlockExecution Status
            fbExecuationTableSize = 800;
            //PLC Analog Output
            outPutFBSize = 8;
            //PLC Internal Relay
            internalRealySize = 512;
            //PLC FB Instructions
            fBBlocksSize = 10000;

            // These limits differ from the table sizes above; for example the block address table
            // holds 800 entries while only 200 blocks are allowed.
            totalFunctonBlockSupported = 200;
            totalCountersSuported = 100;
            // The timer and counter limits are each half of their table sizes, 100 against 200.
            totalTimersSupported = 100;
            // The 12K controller allows 4 outputs, and 2 analog inputs regardless of model.
            totalOutputsSupported = 4;
            totalInternalRelaySupported = 256;
            totalAnalogInputSupported = 2;

        }
    }
}
