using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Settings of an analog expansion module: its module settings in the function area
    /// settings, found by its line (nodeNumber) and slot.
    /// </summary>
    public class FC6AAnalogModuleConfigurationDialog : SettingsBytesDialog
    {
        public FC6AAnalogModuleConfigurationDialog(ILadder ladder, string moduleType, int slotNo, ITagProvider tagManager, bool isAnalogModuleConfigured, int nodeNumber)
        {
            Text = string.Format("{0} (Slot {1})", moduleType, slotNo);
            IFASforExpansionModule fas = (IFASforExpansionModule)ladder.GetPlc().GetFunctionAreaSettings();
            int moduleTotalNo = ((FC6AExpansionModulesInfo)ladder.FC6AExpansionModulesInfo).GetExpansionModuleTotalNoEx(nodeNumber, slotNo);
            byte[] moduleSettings = fas.GetExpansionModuleDataFromFAS(moduleTotalNo);
            fas.SetExpansionModuleDataToFAS(moduleTotalNo, moduleSettings, slotNo, nodeNumber, moduleType);
            Settings = fas.GetExpansionModuleDataFromFAS(moduleTotalNo);
        }
    }
}
