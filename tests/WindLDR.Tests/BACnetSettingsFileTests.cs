using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using GartaVan.BACNet.DataClasses;
using WindOINV3.CDC;
using WindOINV3.Serialization;
using WindLDR.TagManager;
using WindLDR.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// The BACnet settings file of the panel project (BACNetSO), with the device coding that
    /// CommonDelegateBACnet.InitializeBACNetManager hands BACNetManager.
    /// </summary>
    public class BACnetSettingsFileTests
    {
        /// <summary>
        /// The program's delegates and the test tag manager (NetworkTableCheckTests), and the symbol
        /// table that WNVManager hands the serialization when it saves a project.
        /// </summary>
        /// <summary>
        /// The program's delegates and the test tag manager (NetworkTableCheckTests), and the symbol
        /// table that WNVManager hands the serialization when it saves a project.
        /// </summary>
        static BACnetSettingsFileTests()
        {
            RuntimeHelpers.RunClassConstructor(typeof(NetworkTableCheckTests).TypeHandle);
            SerializationManager.Default.SymbolTable = SerializationManager.Default.SymbolTable ?? new SymbolTable(-1);
        }

        [Fact]
        public void BACnetSettingsFile_SavedAndReadBack()
        {
            BACnetIPDataTable table = new BACnetIPDataTable();
            BACnetIPBaseData baseData = table.GetBacnetIPBaseData();
            baseData.DeviceIDType = (uint)BACnetIPDeviceIDType.DataRegister;
            baseData.DeviceIDDataRegister = "D 0300";
            table.BACnetIPAnalogInputDataList.Add(new BACnetIPAnalogInputData { Object_Identifier = "AI_1", Object_Name = "Temp", Units = 62,
                Present_Value_usedevice = true, Present_Value_Device = "D 0010" });
            table.BACnetIPBinaryValueDataList.Add(new BACnetIPBinaryValueData { Object_Identifier = "BV_1", Object_Name = "Run",
                Present_Value_usedevice = true, Present_Value_Device = "M 0010", Present_Value_TopDevice = "D 0020" });
            string path = Path.GetTempFileName();
            try
            {
                BACNetSO so = new BACNetSO();
                so.SaveBACNetData(table, new ReadTableSO(), path);
                ProjectSettingCDC settings = new ProjectSettingCDC();
                so.ReadBACNetData(path, settings);

                BACnetIPDataTable read = settings.BACNetDataTable;
                Assert.Equal("D 0300", read.GetBacnetIPBaseData().DeviceIDDataRegister);
                BACnetIPAnalogInputData analogInput = read.BACnetIPAnalogInputDataList.Single();
                Assert.Equal(new[] { "AI_1", "Temp", "D 0010" }, new[] { analogInput.Object_Identifier, analogInput.Object_Name, analogInput.Present_Value_Device });
                Assert.Equal(62, analogInput.Units);
                BACnetIPBinaryValueData binaryValue = read.BACnetIPBinaryValueDataList.Single();
                Assert.Equal(new[] { "BV_1", "M 0010", "D 0020" }, new[] { binaryValue.Object_Identifier, binaryValue.Present_Value_Device, binaryValue.Present_Value_TopDevice });
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
