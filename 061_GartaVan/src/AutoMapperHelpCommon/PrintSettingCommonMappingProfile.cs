/*
 * Registers AutoMapper maps from the BACnet/IP, EtherNet/IP and MQTT setting classes to their
 * print classes, and runs when AutoMapperConfiguration.Configure adds this profile. Each of the
 * seventeen maps calls IgnoreUnmappedProperties, which marks destination members that have no
 * matching source member as ignored, so Mapper.AssertConfigurationIsValid in
 * AutoMapperManager.InitialMapping does not report them. If the static Mapper cannot find the map
 * at that moment, the extension returns the expression unchanged and nothing is ignored.
 */
using AutoMapper;
using GartaVan.BACNet.DataClasses;
using GartaVan.MQTT.DataClasses;
using GartaVan.Print.DataClasses;

namespace GartaVan.AutoMapperHelpCommon
{
    public class PrintSettingCommonMappingProfile : Profile
    {
        #region Public Method
        /// <summary>
        /// configure AutoMapper
        /// </summary>
        protected override void Configure()
        {
            #region BACnetIP
            // Members are matched by name, so a new print property with a same-named source
            // property is copied without any change here.
            this.CreateMap<BACnetIPDataTable, PrintBACnetIPDataTable>().IgnoreUnmappedProperties();
            this.CreateMap<FixedValueDeviceData, PrintFixedValueDeviceData>().IgnoreUnmappedProperties();
            this.CreateMap<BACnetIPBaseData, PrintBACnetIPBaseData>().IgnoreUnmappedProperties();
            this.CreateMap<BACnetIPDeviceData, PrintBACnetIPDeviceData>().IgnoreUnmappedProperties();
            this.CreateMap<BACnetIPAnalogInputData, PrintBACnetIPAnalogInputData>().IgnoreUnmappedProperties();
            this.CreateMap<BACnetIPAnalogOutputData, PrintBACnetIPAnalogOutputData>().IgnoreUnmappedProperties();
            this.CreateMap<BACnetIPAnalogValueData, PrintBACnetIPAnalogValueData>().IgnoreUnmappedProperties();
            this.CreateMap<BACnetIPBinaryInputData, PrintBACnetIPBinaryInputData>().IgnoreUnmappedProperties();
            this.CreateMap<BACnetIPBinaryOutputData, PrintBACnetIPBinaryOutputData>().IgnoreUnmappedProperties();
            this.CreateMap<BACnetIPBinaryValueData, PrintBACnetIPBinaryValueData>().IgnoreUnmappedProperties();
            #endregion BACnetIP

            #region EtherNetIP
            // The EtherNet/IP source types are qualified with EIP.DataClasses because that
            // namespace is not imported above. The table type maps to PrintEtherNetIPSettingData,
            // not to a same-named print table.
            this.CreateMap<EIP.DataClasses.EtherNetIPDataTable, PrintEtherNetIPSettingData>().IgnoreUnmappedProperties();
            this.CreateMap<EIP.DataClasses.EtherNetIPDataBase, PrintEtherNetIPDataBase>().IgnoreUnmappedProperties();
            this.CreateMap<EIP.DataClasses.EtherNetIPConnectionPoint, PrintEtherNetIPConnectionPoint>().IgnoreUnmappedProperties();
            this.CreateMap<EIP.DataClasses.EtherNetIPScan, PrintEtherNetIPScan>().IgnoreUnmappedProperties();
            this.CreateMap<EIP.DataClasses.EtherNetIPConnection, PrintEtherNetIPConnection>().IgnoreUnmappedProperties();
            this.CreateMap<EIP.DataClasses.EtherNetIPDevice, PrintEtherNetIPDevice>().IgnoreUnmappedProperties();
            #endregion EtherNetIP

            #region MQTT
            // MQTT has a single map, from the basic settings to the print table.
            this.CreateMap<MQTTBasicSettings, PrintMQTTTable>().IgnoreUnmappedProperties();
            #endregion MQTT
        }
        #endregion Public Method
    }
}
