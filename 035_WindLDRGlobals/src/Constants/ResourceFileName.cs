/*
 * Full manifest names of compiled .resources streams, one per module, each built from a namespace
 * prefix, a base name and the .resources suffix. The suffix is part of the string, so these fit
 * calls that take the complete manifest name; ResourceManager expects the base name without it.
 */
namespace WindLDR.Globals.Constants
{
    public class ResourceFileName
    {
        #region DialogManager
        public const string DialogManagerResources = "DialogManager.DialogManagerResources.resources";
        #endregion

        #region Serialization
        public const string SerializationResources = "Serialization.SerializationResources.resources";
        #endregion

        #region ConfigurationManagement
        public const string ConfigurationManagementResources = "ConfigurationManagement.ConfigurationManagementResources.resources";
        #endregion

        #region MonitorSimulationManager
        /// <summary>
        /// The base name here is MonitorSimulationResources, not the module name followed by
        /// Resources as in the other entries.
        /// </summary>
        public const string MonitorSimulationManagerResources = "MonitorSimulationManager.MonitorSimulationResources.resources";
        #endregion

        #region CommonClasses
        public const string CommonClassesResources = "CommonClasses.CommonClassesResources.resources";
        #endregion

        #region MainWindLDR
        public const string WINDLDRResources = "WINDLDR.WindLDRResources.resources";
        #endregion

        #region PLCCommunication
        public const string PLCCommunicationResources = "PLCCommunication.PLCCommunicationResources.resources";
        #endregion

        #region GlobalObject
        public const string GlobalsResources = "Globals.GlobalsResources.resources";
        #endregion
    }
}
