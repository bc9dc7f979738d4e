using WindLDR.DataClasses.ExpansionModules;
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

            Assert.Equal(2, info.GetCPUModuleIndex());
            Assert.True(info.IsExistCartridgeBaseModule());
            Assert.True(info.IsCartridgeBaseModule(1, 0));
            Assert.Equal(3, info.GetExpansionInterfaceModuleIndex(0));
            Assert.True(info.IsBoosterModule(3, 0));
            Assert.False(info.IsConnectionModule(3, 0));
            Assert.False(info.IsBoosterModule(9, 0));

            // Slots are counted over the I/O modules only, as the project window numbers them.
            info.FC6AExpansionModuleList[0].Add(new FC6AAnalogIOModule(FC6AExpansionModulesInfo.FC6A_J4A1));
            info.FC6AExpansionModuleList[0].Add(new FC6ADigitalModule(FC6AExpansionModulesInfo.FC6A_N08B1));
            Assert.Equal(2, info.GetSlotNo(0, 5));
            Assert.Equal(5, info.ConvertSlotNoToModuleIndex(0, 2));
            Assert.Equal(-1, info.ConvertSlotNoToModuleIndex(0, 3));
        }

        [Fact]
        public void FC6AModelNames_SortedByKind_AndAnalogChannelsReadFromName()
        {
            Assert.True(FC6AExpansionModulesInfo.IsExpansionModule(FC6AExpansionModulesInfo.FC6A_N08B1));
            Assert.False(FC6AExpansionModulesInfo.IsExpansionModule(FC6AExpansionModulesInfo.FC6A_EXM24));
            Assert.True(FC6AExpansionModulesInfo.IsExpansionInterfaceModule(FC6AExpansionModulesInfo.FC6A_EXM24));
            Assert.True(FC6AExpansionModulesInfo.IsCartridge(FC6AExpansionModulesInfo.FC6A_PC1));
            Assert.False(FC6AExpansionModulesInfo.IsCartridge(FC6AExpansionModulesInfo.FC6A_PH1));

            Assert.Equal(8, FC6AAnalogIOModule.GetNoOfInputChannelsForCurrentModule(FC6AExpansionModulesInfo.FC6A_J8A1));
            Assert.Equal(0, FC6AAnalogIOModule.GetNoOfOutputChannelsForCurrentModule(FC6AExpansionModulesInfo.FC6A_J8A1));
            Assert.Equal(2, FC6AAnalogIOModule.GetNoOfOutputChannelsForCurrentModule(FC6AExpansionModulesInfo.FC6A_K2A1));
            Assert.Equal(0, FC6AAnalogIOModule.GetNoOfInputChannelsForCurrentModule(FC6AExpansionModulesInfo.FC6A_N08B1));
        }
    }
}
