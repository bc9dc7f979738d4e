/*
 * Module identifier strings. Each value is spelled exactly like its constant's name, so the
 * identifier and its text match in every case.
 */
namespace WindLDR.Globals.Constants
{
    public class ModuleName
    {
        public const string DialogManager = "DialogManager";
        public const string Serialization = "Serialization";
        public const string PLCCommunication = "PLCCommunication";
        public const string MonitorSimulationManager = "MonitorSimulationManager";
        public const string ConfigurationManagement = "ConfigurationManagement";
        public const string CommonClasses = "CommonClasses";
        //WindLDR.exe
        public const string WINDLDR = "WINDLDR";
        //Globals.dll
        public const string Globals = "Globals";
    }
}
