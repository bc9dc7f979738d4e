using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;

namespace FBDCompilationDeCompilation.CodeFile
{
    /// <summary>
    /// Shared sizes for the 10K to 40K controllers; the analog input limit is chosen per model
    /// below.
    /// </summary>
    public class FBDFT1AControllerOthersCodeFile : FBDCodeFile
    {
         /// <summary>
        /// Contructor.
        /// </summary>
        /// <param name="diagram">The circuit diagram which needs to code generated.</param>
        public FBDFT1AControllerOthersCodeFile(ICircuitDiagram diagram,
             IPlc plc)
            : base(diagram, plc)
        {

        }
       
         /// <summary>
        /// This method calculate all the size for the Others Controller 10K to 40K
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

            // These limits match the touch model; only the analog input count depends on the
            // controller type.
            totalFunctonBlockSupported = 1000;
            totalCountersSuported = 200;
            totalTimersSupported = 200;
            totalOutputsSupported = 72;
            totalInternalRelaySupported = 1024;

            // Any other type leaves totalAnalogInputSupported at the value it had before this
            // method ran.
            switch (currentPLC.GetPLCType())
            {

                case EnumPLCTypes.FT1A_X24:
                    {
                        // FT1A24 allows 28 analog inputs, FT1A30 allows 30 and FT1A40 allows 32.
                        totalAnalogInputSupported = 28;
                        break;
                    }
                case EnumPLCTypes.FT1A_X40:
                    {
                        totalAnalogInputSupported = 30;
                        break;
                    }
                case EnumPLCTypes.FT1A_X48:
                    {
                        totalAnalogInputSupported = 32;
                        break;
                    }
            }
        }
    }
}
