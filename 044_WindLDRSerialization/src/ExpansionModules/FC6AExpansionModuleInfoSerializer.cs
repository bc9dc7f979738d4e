using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization.ExpansionModules
{
    /// <summary>
    /// Rebuilds a module configuration from the module settings kept in the function area
    /// settings.
    /// </summary>
    public class FC6AExpansionModuleInfoSerializer
    {
        /// <summary>
        /// The modules of an HG-V panel's PLC: one line, a module for each module setting from
        /// module 1 up to the first empty one (type byte NONE).
        /// </summary>
        public IFC6AExpansionModulesInfo RetriveExpansionInfoFromFASDataForHGxGV(ILadder ladder)
        {
            FC6AExpansionModulesInfo info = new FC6AExpansionModulesInfo();
            IFASforExpansionModule fas = ladder.GetPlc().GetFunctionAreaSettings() as IFASforExpansionModule;
            if (fas == null)
            {
                return info;
            }
            for (int moduleNo = 1; ; moduleNo++)
            {
                byte[] data = fas.GetExpansionModuleDataFromFAS(moduleNo);
                string model = FC6AExpansionModulesInfo.GetModelFromType((FC6AExpansionModuleType)data[0], (FC6AExpansionModuleTerminalType)data[1]);
                IFC6AExpansionModule module = CreateModule(model);
                if (module == null)
                {
                    return info;
                }
                info.FC6AExpansionModuleList[0].Add(module);
            }
        }

        private static IFC6AExpansionModule CreateModule(string model)
        {
            if (FC6AExpansionModulesInfo.IsDigitalIOModule(model))
                return new FC6ADigitalModule(model);
            if (FC6AExpansionModulesInfo.IsAnalogIOModule(model))
                return new FC6AAnalogIOModule(model);
            if (FC6AExpansionModulesInfo.IsPIDModule(model))
                return new FC6APIDModule(model);
            if (FC6AExpansionModulesInfo.IsCommunicationModule(model))
                return new FC6ACommunicationModule(model);
            if (FC6AExpansionModulesInfo.IsSafetyRelayModule(model))
                return new FC6ASafetyRelayModule(model);
            return null;
        }
    }
}
