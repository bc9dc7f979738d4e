using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using Xunit;

namespace WindLDR.Tests
{
    public class ExpansionModuleEditorTests
    {
        // Module editor: a communication module's two ports move with it when a module is put in
        // or taken out before it, and a copied module takes the settings of its source.
        [Fact]
        public void CommunicationModulePorts_FollowTheirModule()
        {
            var fas = new FAS_FC6A();
            var modbus = new Hashtable { { 4, new List<ushort> { 7 } } };
            fas.CommunicationModuleGetFromFAS(modbus);
            byte[] data = { 1, 2, 3, 4, 9, 5, 6, 7, 8, 10 };
            fas.CommunicationModuleSetData(data, 4, new[] { new List<ushort> { 1 }, null });

            fas.CommunicationModuleInsert(4);
            Assert.Equal(data, fas.CommunicationModuleGetData(6));
            Assert.Equal(FAS_FC6A.DefaultCommunicationParameters, fas.GetCommunicationParametersPortN(4));

            int source = 6;
            fas.CommunicationModuleInsertCopy(ref source, 4);
            Assert.Equal(8, source);
            Assert.Equal(data, fas.CommunicationModuleGetData(4));
            Assert.Equal((byte)9, fas.GetCommSlaveNumber(8));

            fas.CommunicationModuleDelete(4);
            fas.CommunicationModuleSetToFAS(modbus);
            Assert.Equal(data, fas.CommunicationModuleGetData(6));
            Assert.Equal(new List<ushort> { 1 }, (List<ushort>)modbus[6]);
            Assert.False(modbus.ContainsKey(7));
            Assert.Equal((byte)1, fas.GetCommParametersOption(6));
            Assert.Equal((byte)3, fas.GetCommFormat(6));
        }

        // Module editor: module settings are kept by the module's number over all lines, so
        // putting a module in or taking one out moves the later modules' settings along.
        [Fact]
        public void ExpansionModuleSlotData_MovesWithInsertAndRemove()
        {
            var fas = new FAS_FC6A();
            fas.SetExpansionModuleDataToFAS(1, new byte[] { 1 }, 1, 0, FC6AExpansionModulesInfo.FC6A_N08B1);
            fas.SetExpansionModuleDataToFAS(2, new byte[] { 2 }, 2, 0, FC6AExpansionModulesInfo.FC6A_J4A1);
            fas.InsertExpansionModuleSlotData(2, new byte[] { 3 }, 2, 0, FC6AExpansionModulesInfo.FC6A_R081);
            Assert.Equal(new byte[] { 1, 3, 2 }, Enumerable.Range(1, 3).Select(no => fas.GetExpansionModuleDataFromFAS(no)[0]));
            fas.RemoveExpansionModuleSlotData(1, false);
            Assert.Equal(new byte[] { 3, 2, 0 }, Enumerable.Range(1, 3).Select(no => fas.GetExpansionModuleDataFromFAS(no)[0]));
            Assert.Equal(FAS_FC6A.ExpansionModuleDataSize, fas.GetExpansionModuleDataFromFAS(5).Length);
        }

        // Module editor: the type byte and terminal byte it writes for a model name bring the
        // same model back, and the kind tests on the type agree with those on the name.
        [Fact]
        public void ModuleTypeCodes_GiveTheModelBack()
        {
            string[] models = { FC6AExpansionModulesInfo.FC6A_N16B3, FC6AExpansionModulesInfo.FC6A_J4CH4Y, FC6AExpansionModulesInfo.FC6A_F2MR4, FC6AExpansionModulesInfo.FC6A_SIF524, FC6AExpansionModulesInfo.FC6A_SAK64 };
            foreach (string model in models)
            {
                var type = FC6AExpansionModulesInfo.GetExpansionModuleTypeForDigitalModule(model);
                if (type == FC6AExpansionModuleType.NONE) type = FC6AExpansionModulesInfo.GetExpansionModuleTypeForAnalogModule(model);
                if (type == FC6AExpansionModuleType.NONE) type = FC6AExpansionModulesInfo.GetExpansionModuleTypeForCommunicationModule(model);
                if (type == FC6AExpansionModuleType.NONE) type = FC6AExpansionModulesInfo.GetExpansionModuleTypeForSafetyRelayModule(model);
                Assert.False(System.Enum.IsDefined(typeof(FC6AExpansionModuleType), type));
                byte[] data = new byte[FAS_FC6A.ExpansionModuleDataSize];
                data[0] = (byte)type;
                FAS_FC6A.SetExpansionModuleTerminalType(ref data, model);
                Assert.Equal(model, FC6AExpansionModulesInfo.SetExpansionModuleTypeForAnalogPIDModule((FC6AExpansionModuleType)data[0], (FC6AExpansionModuleTerminalType)data[1]));
            }
            Assert.True(FC6AExpansionModulesInfo.IsDigitalIOModule(FC6AExpansionModulesInfo.GetExpansionModuleTypeForDigitalModule(FC6AExpansionModulesInfo.FC6A_N16B3)));
            Assert.False(FC6AExpansionModulesInfo.IsCommunicationModule(FC6AExpansionModulesInfo.GetExpansionModuleTypeForDigitalModule(FC6AExpansionModulesInfo.FC6A_N16B3)));
            Assert.Equal(FC6AExpansionModulesInfo.FC6A_F2M4, FC6AExpansionModulesInfo.GetPIDModuleNameFromMicroSmartExpansionModuleType(
                FC6AExpansionModulesInfo.GetMicroSmartExpansionModuleTypeForPIDModule(FC6AExpansionModulesInfo.FC6A_F2M1), (FC6AExpansionModuleTerminalType)4));
        }

        // Module editor: a cartridge slot set back to empty holds the empty mark, and a model's
        // defaults carry its cartridge code.
        [Fact]
        public void CartridgeDefaults_MarkEmptyAndModel()
        {
            var fas = new FAS_FC6A();
            Assert.Equal(0xFF, fas.InitialiseDefaultCartridgeValues(string.Empty)[0]);
            Assert.Equal(0x03, fas.InitialiseDefaultCartridgeValues(FC6AExpansionModulesInfo.FC6A_PJ2CP)[0]);
            Assert.NotEqual((byte)FC6ACartridgeType.BLE, fas.InitialiseDefaultCartridgeValues(FC6AExpansionModulesInfo.FC6A_PK2AV)[0]);
        }
    }
}
