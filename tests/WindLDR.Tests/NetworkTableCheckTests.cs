/*
 * Unit tests of the device checks that the BACnet, MQTT and EtherNet/IP tables run. Each test
 * builds a table in memory, calls its check or its GetUsedDeviceAddress, and asserts the result.
 * The static constructor prepares the shared singletons once, before the first test of the class
 * runs: the three managers, a panel type, the program file names, and the controller program
 * document whose devices the checks are expected to match. Across these tests, D-register
 * addresses pass, and M0008 fails wherever a check takes it in.
 */
using System;
using System.Collections.Generic;
using GartaVan.BACNet.DataClasses;
using GartaVan.EIP.DataClasses;
using GartaVan.MQTT.DataClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogEventHandlers.CommonDelegate;
using WindOINV4.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// The checks of the BACnet, MQTT and EtherNet/IP tables that the project settings and the
    /// download run (CommonDelegateBACnet, CommonDelegateMQTT, CommonDelegateEtherNetIP).
    /// </summary>
    public class NetworkTableCheckTests
    {
        static NetworkTableCheckTests()
        {
            // The managers get their delegates as the main form hands them on at start.
            CommonDelegateBACnet.Instance.InitializeBACNetManager();
            CommonDelegateMQTT.Instance.InitializeMQTTManager();
            CommonDelegateEtherNetIP.Instance.InitializeEIPManager();
            // The panel type is set only when none is chosen yet, so one left by other tests in
            // the same run stays in place.
            if (CurrentOITypeHelper.Instance.CurrentOIType == null)
            {
                CurrentOITypeHelper.Instance.CurrentOIType = new HG2G5F();
            }
            // The panel editor names its program files after the project's panel type; the test
            // project holds one controller program file, "PLC", as TceTests builds it.
            TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText = TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText ?? "Display";
            // The ?? keeps names that another test class has already set, and fills in only the
            // missing ones.
            TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText = TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText ?? "Host";
            TCEProgramFilesInfoForWNV.Instance.ControlDeviceText = TCEProgramFilesInfoForWNV.Instance.ControlDeviceText ?? "Control";
            TceTests.PlcDocument();
        }

        [Fact]
        public void BACnetDeviceCheck_FailsOnlyForAnUsedDeviceThatDoesNotExist()
        {
            BACnetIPDataTable table = new BACnetIPDataTable();
            BACnetIPAnalogInputData analogInput = new BACnetIPAnalogInputData { Present_Value_usedevice = true, Present_Value_Device = "D0010" };
            table.BACnetIPAnalogInputDataList.Add(analogInput);
            Assert.True(CommonDelegateBACnet.Instance.IsAllDeviceOfBACNetValid(table));

            // Without its usedevice flag, the Out_Of_Service device is not checked, so the table
            // still passes.
            analogInput.Out_Of_Service_Device = "M0008";
            Assert.True(CommonDelegateBACnet.Instance.IsAllDeviceOfBACNetValid(table));
            analogInput.Out_Of_Service_usedevice = true;
            // With the flag set, M0008 is checked, and that one device fails the whole table.
            Assert.False(CommonDelegateBACnet.Instance.IsAllDeviceOfBACNetValid(table));
        }

        [Fact]
        public void MQTTDeviceCheck_ChecksDevicesButNotAHostNameGivenAsText()
        {
            MQTTTable table = new MQTTTable();
            table.BasicSettings.Format = MQTTBasicSettings.EndpointFormat.Hostname;
            // The hostname is endpoint text, not a device, so only the two basic-setting devices
            // are checked here.
            table.BasicSettings.Hostname = "broker.example";
            table.BasicSettings.ConnectionControl = "M0010";
            table.BasicSettings.ConnectionStatus = "D0200";
            Assert.True(CommonDelegateMQTT.IsAllDeviceValidOfMQTTTable(table));

            table.PublishList.PublishItems.Add(new MQTTPublishItem { PublishControl = "M0008", PublishStatus = "D0201" });
            // One publish item holding M0008 fails the table, even though its status device D0201
            // would pass.
            Assert.False(CommonDelegateMQTT.IsAllDeviceValidOfMQTTTable(table));
        }

        [Fact]
        public void EtherNetIPCheck_FailsForADeviceThatDoesNotExist()
        {
            EtherNetIPConnection connection = new EtherNetIPConnection { ControlRegister = "D0010" };
            connection.DeviceListIN.Add(new EtherNetIPDevice { Device = "M0008", Size = 1 });
            EtherNetIPScan scan = new EtherNetIPScan();
            scan.ConList.Add(connection);
            EtherNetIPDataTable table = new EtherNetIPDataTable();
            table.etherNetIPScanList.Add(scan);
            int controlDeviceCount;
            Assert.False(CommonDelegateEtherNetIP.Instance.ValidationEtherNetIP(table, out controlDeviceCount));
            // On failure the out count of control devices stays 0.
            Assert.Equal(0, controlDeviceCount);

            connection.DeviceListIN[0].Device = "D0020";
            Assert.True(CommonDelegateEtherNetIP.Instance.ValidationEtherNetIP(table, out controlDeviceCount));
            // The used addresses list the connection's control register first, then its IN devices
            // in order.
            Assert.Equal(new List<string> { "D0010", "D0020" }, (List<string>)table.GetUsedDeviceAddress());
        }

        [Fact]
        public void CrossReference_ListsTheDevicesOfTheBACnetAndMQTTTables_WithTheMQTTReadTableSizes()
        {
            BACnetIPDataTable bacnet = new BACnetIPDataTable();
            bacnet.BACnetIPBinaryInputDataList.Add(new BACnetIPBinaryInputData { Present_Value_usedevice = true, Present_Value_Device = "M0010" });
            Assert.Equal(new List<string> { "M0010" }, (List<string>)bacnet.GetUsedDeviceAddress());

            MQTTTable mqtt = new MQTTTable();
            mqtt.BasicSettings.ConnectionControl = "M0010";
            mqtt.BasicSettings.ConnectionStatus = "D0200";
            // The MQTT table returns two lists in an object array: the used addresses, and
            // address-with-size pairs for the read table.
            object[] used = (object[])mqtt.GetUsedDeviceAddress();
            Assert.Equal(new List<string> { "M0010", "D0200" }, (List<string>)used[0]);
            // The status device D0200 is the second pair and carries size 2.
            Assert.Equal(Tuple.Create("D0200", 2), ((List<Tuple<string, int>>)used[1])[1]);
        }
    }
}
