/*
 * Checks the FC6A module bookkeeping, the model-name classifiers, the module catalogue and the
 * find dialog, each test on its own. The first test grows one FC6AExpansionModulesInfo step by
 * step, so every expected index depends on what was inserted or added before it. The find test
 * wires both delegates of a dialogManager before showing the modeless FindString form, then finds
 * that form in Application.OpenForms.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using Xunit;

namespace WindLDR.Tests
{
    public class MainProgramTests
    {
        [Fact]
        public void FC6AModuleConfiguration_CartridgeBaseInsertedAtCPU_MovesCPUAndIsFound()
        {
            var info = new FC6AExpansionModulesInfo();
            Assert.Equal(1, info.GetCPUModuleIndex());
            Assert.False(info.IsExistCartridgeBaseModule());
            Assert.Equal(3, info.FC6AAnalogCartridgeList.Count);

            // The module editor inserts the cartridge base at the CPU index (GenerateModuleListFromModuleIDs).
            info.FC6AExpansionModuleList[0].Insert(info.GetCPUModuleIndex(), new FC6ACartridgeBaseModule(FC6AExpansionModulesInfo.FC6A_HPH1));
            info.FC6AExpansionModuleList[0].Add(new FC6ABoosterModule(FC6AExpansionModulesInfo.FC6A_EXM24));

            // Inserting at index 1 pushes the CPU to 2, which leaves the cartridge base at 1 and
            // the appended booster at 3. Index 9 lies past the end and is expected to give false
            // rather than throw.
            Assert.Equal(2, info.GetCPUModuleIndex());
            Assert.True(info.IsExistCartridgeBaseModule());
            Assert.True(info.IsCartridgeBaseModule(1, 0));
            Assert.Equal(3, info.GetExpansionInterfaceModuleIndex(0));
            Assert.True(info.IsBoosterModule(3, 0));
            Assert.False(info.IsConnectionModule(3, 0));
            Assert.False(info.IsBoosterModule(9, 0));

            // Slots are counted over the I/O modules only, as the project window numbers them.
            info.FC6AExpansionModuleList[0].Add(new FC6AAnalogIOModule(FC6AExpansionModulesInfo.FC6A_J4A1));
            // These land at indexes 4 and 5 and become slots 1 and 2, so slot 2 maps back to index
            // 5 and slot 3, which does not exist, gives -1.
            info.FC6AExpansionModuleList[0].Add(new FC6ADigitalModule(FC6AExpansionModulesInfo.FC6A_N08B1));
            Assert.Equal(2, info.GetSlotNo(0, 5));
            Assert.Equal(5, info.ConvertSlotNoToModuleIndex(0, 2));
            Assert.Equal(-1, info.ConvertSlotNoToModuleIndex(0, 3));

            // A module of the next line is numbered after every slot module of the lines before.
            info.FC6AExpansionModuleList.Add(new System.Collections.Generic.List<WindLDR.CommonInterfaces.IFC6AExpansionModule>
                { new FC6AConnectionModule(FC6AExpansionModulesInfo.FC6A_EXM1S), new FC6ADigitalModule(FC6AExpansionModulesInfo.FC6A_N16B1) });
            Assert.Equal(2, info.GetModuleCount(0));
            Assert.Equal(3, info.GetExpansionModuleTotalNo(1, 1));
            Assert.Equal(1, info.GetCartridgeModuleCount());
        }

        [Fact]
        public void FC6AModelNames_SortedByKind_AndAnalogChannelsReadFromName()
        {
            // The booster EXM24 counts as an expansion interface module but not as an expansion
            // module.
            Assert.True(FC6AExpansionModulesInfo.IsExpansionModule(FC6AExpansionModulesInfo.FC6A_N08B1));
            Assert.False(FC6AExpansionModulesInfo.IsExpansionModule(FC6AExpansionModulesInfo.FC6A_EXM24));
            Assert.True(FC6AExpansionModulesInfo.IsExpansionInterfaceModule(FC6AExpansionModulesInfo.FC6A_EXM24));
            Assert.True(FC6AExpansionModulesInfo.IsCartridge(FC6AExpansionModulesInfo.FC6A_PC1));
            Assert.False(FC6AExpansionModulesInfo.IsCartridge(FC6AExpansionModulesInfo.FC6A_PH1));

            // The counts follow the model: J8A1 has 8 inputs and K2A1 has 2 outputs. A model
            // without such channels, the digital N08B1 included, gives 0.
            Assert.Equal(8, FC6AAnalogIOModule.GetNoOfInputChannelsForCurrentModule(FC6AExpansionModulesInfo.FC6A_J8A1));
            Assert.Equal(0, FC6AAnalogIOModule.GetNoOfOutputChannelsForCurrentModule(FC6AExpansionModulesInfo.FC6A_J8A1));
            Assert.Equal(2, FC6AAnalogIOModule.GetNoOfOutputChannelsForCurrentModule(FC6AExpansionModulesInfo.FC6A_K2A1));
            Assert.Equal(0, FC6AAnalogIOModule.GetNoOfInputChannelsForCurrentModule(FC6AExpansionModulesInfo.FC6A_N08B1));
        }

        [Fact]
        public void FC6AModuleCatalogue_ListsEachModelWithItsKind()
        {
            FC6AExpansionModuleList list = ConfigurationManager.Instance.GetFC6AExpansionModuleList();

            // LIKE without a wildcard matches the model number exactly, and Single fails unless
            // the catalogue holds exactly one row for it.
            var pid = (FC6AExpansionModuleList.ModuleRow)list.Tables[0].Select("ModuleTypeNo Like 'FC6A-F2MR1'").Single();
            Assert.Equal("Analog I/O module", pid.ModuleType);
            Assert.Equal("PID", pid.Type);
            var input = (FC6AExpansionModuleList.ModuleRow)list.Tables[0].Select("ModuleTypeNo Like 'FC6A-N16B1'").Single();
            Assert.Equal("Input only", input.ModuleSubType);
            Assert.Equal(string.Empty, input.Type);
            Assert.Equal(0, Convert.ToInt32(input.Consumed5VLineCurrent));
        }

        [Fact]
        public void FindDialog_SearchesThroughTheController_AndHandsTheWordsBackOnClose()
        {
            IDialogManager manager = new dialogManager();
            string searched = null;
            string[] stored = null;
            // The search delegate records the word it receives and reports a hit at rung 4 through
            // its ref parameter.
            manager.DelegateSearchData += (string program, Search parameter, string data, ref int rung) => { searched = data; rung = 4; return true; };
            manager.DelegateSetSearchData += (program, data, parameter) => stored = data;

            manager.ShowFindStringDialog(null, Search.FromTop, new[] { "X0", "M10" }, "Main");
            FindString dialog = Application.OpenForms.OfType<FindString>().Single();
            Assert.True(dialog.FindNext());
            // The word X0 reaches the delegate as X0000, so the dialog pads the address before
            // searching.
            Assert.Equal("X0000", searched);

            // A second find dialog replaces the first; closing the find dialogs hands the words back.
            manager.ShowFindStringDialog(null, Search.FromTop, new[] { "D0" }, "Main");
            Assert.Single(Application.OpenForms.OfType<FindString>());
            dialogManager.CloseModelessDialogs(null, ModelessDialogs.FindString);
            Assert.Empty(Application.OpenForms.OfType<FindString>());
            // stored holds D0, the words of the second dialog, which were the last handed back.
            Assert.Equal(new[] { "D0" }, stored);
        }
    }
}
