using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;

namespace FBDCompilationDeCompilation.CodeFile
{
    /// <summary>
    /// Uses the same table sizes as the 10K to 40K controllers.
    /// </summary>
    public class FBDFT1ATouchCodeFile : FBDCodeFile
    {
          /// <summary>
        /// Contructor.
        /// </summary>
        /// <param name="diagram">The circuit diagram which needs to code generated.</param>
        public FBDFT1ATouchCodeFile(ICircuitDiagram diagram,
             IPlc plc)
            : base(diagram, plc)
        {

        }

         /// <summary>
        /// This method calculate all the size for the PLC Data Touch10
        /// </summary>
        public override void InitDataStructureSizeSpecificToPLC()
        {
            //PLC Data Strucutre for FT1A PLC instruction code
            //PLC Header Area
            hearderAreaSize = 48;
            //PLC Function Area Setting
            functionalAreaSettingSize = 320;
            //PLC Timer Data
            timerTableSize = 400;
            //PLC Counter Data
            counterTableSize = 400;
            //PLC Analog Input Settings
            analogInputSettingsSize = 128;
            //PLC BlockAddress Status
            fbAddressTableSize = 2800;
            //PLC BlockExecution Status
            fbExecuationTableSize = 2800;
            //PLC Analog Output
            outPutFBSize = 144;
            //PLC Internal Relay
            internalRealySize = 2048;
            //PLC FB Instructions
            fBBlocksSize = 38000;

            totalFunctonBlockSupported = 1000;
            totalCountersSuported = 200;
            totalTimersSupported = 200;
            totalOutputsSupported = 72;
            totalInternalRelaySupported = 1024;
            // Unlike those controllers, the touch model's analog input limit is a fixed 2.
            totalAnalogInputSupported = 2;
        }

    }
}
