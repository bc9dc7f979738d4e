/*
 * Registers AutoMapper maps that turn the project's settings objects into the Print objects used
 * for a printed report of those settings. Most maps rely on AutoMapper's matching of same-named
 * members and also apply the IgnoreUnmappedProperties extension from the imported helper
 * namespace. ForMember calls send source members with other names, or members of nested objects,
 * into report fields. The project-setting map flattens the Ethernet interface, FTP server, email
 * server and extended host communication settings into one flat PrintProjectSettingCDC. Two
 * collection maps hand a whole list to a converter type instead of mapping it element by element.
 */
using AutoMapper;
using System.Collections.Generic;
using WindLDR.ScriptManager.Interfaces;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.PrintCDC;
using WindOINV3.Data.DataObjects.Screen;
using GartaVan.AutoMapperHelpCommon;
using System.Linq.Expressions;

namespace WindOINV4.AutoMapperHelp
{
    /// <summary>
    /// Holds no state; everything it contributes is the set of type pairs and member rules
    /// registered when AutoMapper runs Configure while building its configuration.
    /// </summary>
    public class PrintSettingMappingProfile : Profile
    {
        /// <summary>
        /// Each CreateMap call adds one source-to-destination pair. A pair missing from here cannot
        /// be mapped by this profile, so a new Print type needs its own CreateMap line.
        /// </summary>
        protected override void Configure()
        {
            // Maps the type onto itself, so every member pairs by name with no renames. This lets
            // callers copy one settings instance into a new or existing one through the same
            // mapper.
            CreateMap<PrintSettingsCDC, PrintSettingsCDC>();

            // Every Ethernet member below looks up the interface again by calling
            // Helper.GetIndexForInterface(cdc, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET) and indexing
            // InterfaceBaseCDC with the result, so the entry found there must be an
            // EthernetInterfaceCDC or the cast throws while the report is being mapped.
            CreateMap<ProjectSettingCDC, PrintProjectSettingCDC>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.ForbidWebServerFunctionCommunication, src => src.MapFrom(cdc => ((EthernetInterfaceCDC)cdc.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(cdc, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)]).ForbidWebServerFunctionCommunication))
                .ForMember(dest => dest.RemoteControlAndMonitor, src => src.MapFrom(cdc => ((EthernetInterfaceCDC)cdc.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(cdc, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)]).RemoteControlAndMonitor))
                .ForMember(dest => dest.RemoteMonitorOnly, src => src.MapFrom(cdc => ((EthernetInterfaceCDC)cdc.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(cdc, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)]).RemoteMonitorOnly))
                .ForMember(dest => dest.GoBackToHomepage, src => src.MapFrom(cdc => ((EthernetInterfaceCDC)cdc.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(cdc, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)]).GoBackToHomepage))
                .ForMember(dest => dest.SysInfoValue, src => src.MapFrom(cdc => ((EthernetInterfaceCDC)cdc.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(cdc, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)]).Value))
                .ForMember(dest => dest.SysInfoDevice, src => src.MapFrom(cdc => ((EthernetInterfaceCDC)cdc.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(cdc, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)]).DeviceAddress))
                .ForMember(dest => dest.ShowGotoScreenTool, src => src.MapFrom(cdc => ((EthernetInterfaceCDC)cdc.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(cdc, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)]).ShowGotoScreenTool))
                .ForMember(dest => dest.SysInfoMin, src => src.MapFrom(cdc => ((EthernetInterfaceCDC)cdc.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(cdc, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)]).Minutes))
                .ForMember(dest => dest.ProcessingInterval, src => src.MapFrom(cdc => ((EthernetInterfaceCDC)cdc.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(cdc, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)]).ProcessingInterval))
                .ForMember(dest => dest.WebPortNo, src => src.MapFrom(cdc => ((EthernetInterfaceCDC)cdc.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(cdc, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)]).PortNo))
                .ForMember(dest => dest.DefaultShowingPageName, src => src.MapFrom(cdc => ((EthernetInterfaceCDC)cdc.CommunicationInterface.InterfaceBaseCDC[Helper.GetIndexForInterface(cdc, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)]).DefaultShowingPageName))
                .ForMember(dest => dest.EnableFTPSever, src => src.MapFrom(cdc => ((FTPServerCDC)cdc.FTPServerCDC).EnableFunction))
                .ForMember(dest => dest.FtpPortNo, src => src.MapFrom(cdc => ((FTPServerCDC)cdc.FTPServerCDC).PortNo))
                .ForMember(dest => dest.FtpValue, src => src.MapFrom(cdc => ((FTPServerCDC)cdc.FTPServerCDC).Value))
                .ForMember(dest => dest.FtpValueData, src => src.MapFrom(cdc => ((FTPServerCDC)cdc.FTPServerCDC).Minutes))
                .ForMember(dest => dest.FtpDeviceName, src => src.MapFrom(cdc => ((FTPServerCDC)cdc.FTPServerCDC).DeviceAddressName))
                .ForMember(dest => dest.ChkSpecifyTarget, src => src.MapFrom(cdc => ((FTPServerCDC)cdc.FTPServerCDC).ChkSpecifyTarget))
                .ForMember(dest => dest.FtpLocation, src => src.MapFrom(cdc => ((FTPServerCDC)cdc.FTPServerCDC).Location))
                .ForMember(dest => dest.IsHostNameChecked, src => src.MapFrom(cdc => ((EmailServerFunctionCDC)cdc.EmailServerFunctionCDC).IsHostNameChecked))
                .ForMember(dest => dest.HostName, src => src.MapFrom(cdc => ((EmailServerFunctionCDC)cdc.EmailServerFunctionCDC).HostName))
                .ForMember(dest => dest.IpAddressE, src => src.MapFrom(cdc => ((EmailServerFunctionCDC)cdc.EmailServerFunctionCDC).SMTPServerAddress))
                .ForMember(dest => dest.OutgoingMailSerPortNo, src => src.MapFrom(cdc => ((EmailServerFunctionCDC)cdc.EmailServerFunctionCDC).SMTPServerPort))
                .ForMember(dest => dest.SenderEmailAddress, src => src.MapFrom(cdc => ((EmailServerFunctionCDC)cdc.EmailServerFunctionCDC).SenderEmailAddress))
                .ForMember(dest => dest.SenderName, src => src.MapFrom(cdc => ((EmailServerFunctionCDC)cdc.EmailServerFunctionCDC).SenderName))
                .ForMember(dest => dest.IsAuthenticated, src => src.MapFrom(cdc => ((EmailServerFunctionCDC)cdc.EmailServerFunctionCDC).IsAuthenticated))
                .ForMember(dest => dest.AccountName, src => src.MapFrom(cdc => ((EmailServerFunctionCDC)cdc.EmailServerFunctionCDC).AccountName))
                .ForMember(dest => dest.IsSettingByValueOfDeviceAddress, src => src.MapFrom(cdc => ((EmailServerFunctionCDC)cdc.EmailServerFunctionCDC).IsSettingByValueOfDeviceAddress))
                .ForMember(dest => dest.IsCopyAsTheDefaultValue, src => src.MapFrom(cdc => ((EmailServerFunctionCDC)cdc.EmailServerFunctionCDC).IsCopyAsTheDefaultValue))
                .ForMember(dest => dest.SpecifyDevice, src => src.MapFrom(cdc => ((EmailServerFunctionCDC)cdc.EmailServerFunctionCDC).TopDeviceAddress))
                .ForMember(dest => dest.CopyAsDefaultDevice, src => src.MapFrom(cdc => ((EmailServerFunctionCDC)cdc.EmailServerFunctionCDC).CopyAsTheDefaultValue))
                .ForMember(dest => dest.SubHostProtocolName, src => src.MapFrom(cdc => cdc.ExtendHostCommunicationCDC.ProtocolName))
                .ForMember(dest => dest.MonitorOfAllStationNo, src => src.MapFrom(cdc => cdc.ExtendHostCommunicationCDC.MonitorOfAllStationNo))
                .ForMember(dest => dest.MonitorOfEachStationNo, src => src.MapFrom(cdc => cdc.ExtendHostCommunicationCDC.MonitorOfEachStationNo))
                .ForMember(dest => dest.MonitorOfAllStationNoCheckState, src => src.MapFrom(cdc => cdc.ExtendHostCommunicationCDC.MonitorOfAllStationNoCheckState))
                .ForMember(dest => dest.MonitorOfEachStationNoCheckState, src => src.MapFrom(cdc => cdc.ExtendHostCommunicationCDC.MonitorOfEachStationNoCheckState))
                .ForMember(dest => dest.KeepRunningWithSkipingStationNoCheckState, src => src.MapFrom(cdc => cdc.ExtendHostCommunicationCDC.KeepRunningWithSkipingStationNoCheckState));

            // Targets the type nested inside PrintProjectSettingCDC. No member is renamed, so only
            // members whose names match on both sides are carried over.
            CreateMap<NetworkSettingForDeviceCDC, PrintProjectSettingCDC.PrintCommDriverNetworkCDC>()
                .IgnoreUnmappedProperties();

            // No renames, so protocol details reach the report only through members named the same
            // on both types.
            CreateMap<ProtocolCDC, PrintProjectSettingCDC.PrintProtocolCDC>().IgnoreUnmappedProperties();

            // The pattern here holds for the log maps below. The destination member starting with
            // Check takes the source flag, while the same name without Check takes the device
            // name. For example, AddDevicetoFileNameBatch fills
            // CheckAddDeviceAddresstoFileNameBatch, and CFFileNameDeviceBatchDeviceName fills
            // AddDeviceAddresstoFileNameBatch.
            CreateMap<AlarmLogSettingsCDC, PrintAlarmLogSettingCDC>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.CheckAddDeviceAddresstoFileNameBatch, src => src.MapFrom(cdc => cdc.AddDevicetoFileNameBatch))
                .ForMember(dest => dest.AddDeviceAddresstoFileNameBatch, src => src.MapFrom(cdc => cdc.CFFileNameDeviceBatchDeviceName))
                .ForMember(dest => dest.CheckAddDeviceAddresstoFileNameRealTime, src => src.MapFrom(cdc => cdc.AddDevicetoFileNameRealTime))
                .ForMember(dest => dest.AddDeviceAddresstoFileNameRealTime, src => src.MapFrom(cdc => cdc.CFFileNameDeviceRealTimeDeviceName));

            // Per-channel alarm log entries need no renames.
            CreateMap<AlarmLogChannelCDC, PrintAlarmLogChannelCDC>().IgnoreUnmappedProperties();

            // Channel data settings copy by name only; the channels inside them use the
            // ChannelDataCDC map below.
            CreateMap<ChannelDataSettingCDC, PrintChannelDataSettingCDC>().IgnoreUnmappedProperties();

            // Uses the same Check-flag and device-name split as the alarm log map, for both batch
            // and real-time output. CheckGenerateLinechartData is also routed into
            // SaveDataLogForLinechart. The source member FileNameDevicerealTime is spelled with a
            // lowercase r, so renaming it on either side breaks this line.
            CreateMap<ChannelDataCDC, PrintChannelDataCDC>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.CheckBatch, src => src.MapFrom(cdc => cdc.Batch))
                .ForMember(dest => dest.CheckAddDeviceAddresstoFileNameBatch, src => src.MapFrom(cdc => cdc.CheckAddDeviceDataToFileNameBatch))
                .ForMember(dest => dest.AddDeviceAddresstoFileNameBatch, src => src.MapFrom(cdc => cdc.FileNameDeviceBatch))
                .ForMember(dest => dest.TimeStampBatch, src => src.MapFrom(cdc => cdc.TimestampBatch))
                .ForMember(dest => dest.CheckRealTime, src => src.MapFrom(cdc => cdc.RealTime))
                .ForMember(dest => dest.CheckAddDeviceAddresstoFileNameRealTime, src => src.MapFrom(cdc => cdc.CheckAddDeviceDataToFileNameRealTime))
                .ForMember(dest => dest.AddDeviceAddresstoFileNameRealTime, src => src.MapFrom(cdc => cdc.FileNameDevicerealTime))
                .ForMember(dest => dest.SaveDataLogForLinechart, src => src.MapFrom(cdc => cdc.CheckGenerateLinechartData));

            // The source type name uses underscores, unlike the other CDC types. It still maps by
            // member name with no renames.
            CreateMap<Advanced_Channel_Range, PrintAdvancedChannelRangeCDC>().IgnoreUnmappedProperties();

            // Same layout as the channel data map, but the real-time source members end in RT
            // rather than RealTime. Each one therefore has to be named explicitly.
            CreateMap<OperationLogDataCDC, PrintOperationLogDataCDC>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.CheckBatch, src => src.MapFrom(cdc => cdc.Batch))
                .ForMember(dest => dest.CheckAddDeviceAddresstoFileNameBatch, src => src.MapFrom(cdc => cdc.CheckAddFileToDeviceBatch))
                .ForMember(dest => dest.AddDeviceAddresstoFileNameBatch, src => src.MapFrom(cdc => cdc.AddFileToDeviceBatch))
                .ForMember(dest => dest.TimeStampBatch, src => src.MapFrom(cdc => cdc.TimestampBatch))
                .ForMember(dest => dest.CheckRealTime, src => src.MapFrom(cdc => cdc.RealTime))
                .ForMember(dest => dest.CheckAddDeviceAddresstoFileNameRealTime, src => src.MapFrom(cdc => cdc.CheckAddFileToDeviceRT))
                .ForMember(dest => dest.AddDeviceAddresstoFileNameRealTime, src => src.MapFrom(cdc => cdc.AddFileToDeviceRT));

            // Data copy settings are copied by name only.
            CreateMap<DataCopyCDC, PrintDataCopyCDC>().IgnoreUnmappedProperties();

            // Flattens the trigger ID from the nested ObjTriggerConditionCDC into TriggerCondtnID,
            // so the report holds the ID rather than the whole trigger object. The email and SNS
            // data range maps below repeat this.
            CreateMap<DataCopySettingCDC, PrintDataCopySettingCDC>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.TriggerCondtnID, src => src.MapFrom(cdc => cdc.ObjTriggerConditionCDC.DeviceORTriggerCondtnID));

            // Individual data copy items need no renames.
            CreateMap<DataCopyItemCDC, PrintDataCopyItemCDC>().IgnoreUnmappedProperties();

            // Maintenance settings map by name only; per-item details go through the
            // IndividualPMSCDC map below.
            CreateMap<PreventiveMaintenanceCDC, PrintPreventiveMaintenanceCDC>().IgnoreUnmappedProperties();

            // Source member names carry type prefixes such as e or string and, for enums, a
            // trailing e. The destination names drop these, so every such pair is listed
            // explicitly. For example, eOTDataTypee fills OTDataType.
            CreateMap<IndividualPMSCDC, PrintIndividualPMSCDC>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.MonitoringDevice, src => src.MapFrom(cdc => cdc.StringMonitoringDevice))
                .ForMember(dest => dest.OTMeasureOperatingTime, src => src.MapFrom(cdc => cdc.eOTMeasureOperatingTimee))
                .ForMember(dest => dest.OTTimeDataStoringDevice, src => src.MapFrom(cdc => cdc.stringOTTimeDataStoringDevice))
                .ForMember(dest => dest.OTDataType, src => src.MapFrom(cdc => cdc.eOTDataTypee))
                .ForMember(dest => dest.OCMeasureOperatingCount, src => src.MapFrom(cdc => cdc.eOCMeasureOperatingCounte))
                .ForMember(dest => dest.OCCountDataStoringDevice, src => src.MapFrom(cdc => cdc.stringOCCountDataStoringDevice))
                .ForMember(dest => dest.OCDataType, src => src.MapFrom(cdc => cdc.eOCDataTypee));

            // EmailSettingsCDC is mapped to two report types: this one and PrintSNSSettingCDC
            // further down. Which map runs depends on the destination type the caller asks for.
            CreateMap<EmailSettingsCDC, PrintEmailSettingCDC>().IgnoreUnmappedProperties();

            // Takes the trigger ID and the attached-file options from two different nested
            // objects, TriggerConditionCDC and AttachFileCDC.
            CreateMap<EmailSettingsDataRangeCDC, PrintEmailSettingsDataRangeCDC>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.TriggerCondtnID, src => src.MapFrom(cdc => cdc.ObjTriggerConditionCDC.DeviceORTriggerCondtnID))
                .ForMember(dest => dest.AttchedFileOptions, src => src.MapFrom(cdc => cdc.AttachFileCDC.AttchedFileOptions));

            // Same source type as the email map above. Here it fills the SNS report type, using
            // only members whose names match.
            CreateMap<EmailSettingsCDC, PrintSNSSettingCDC>().IgnoreUnmappedProperties();

            // SNS data ranges keep email-named source members. EmailFunction feeds SNSFunction,
            // AttachScreenShot feeds AttchedScreenShot, and EmailNumber feeds SNSNumber, along
            // with the flattened trigger ID.
            CreateMap<SNSSettingsDataRangeCDC, PrintSNSSettingsDataRangeCDC>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.TriggerCondtnID, src => src.MapFrom(cdc => cdc.ObjTriggerConditionCDC.DeviceORTriggerCondtnID))
                .ForMember(dest => dest.SNSFunction, src => src.MapFrom(cdc => cdc.EmailFunction))
                .ForMember(dest => dest.AttchedScreenShot, src => src.MapFrom(cdc => cdc.AttachScreenShot))
                .ForMember(dest => dest.SNSNumber, src => src.MapFrom(cdc => cdc.EmailNumber));

            // FTP file transfer settings are copied by name only.
            CreateMap<FTPFileTransferCDC, PrintFtpFileTransferCDC>().IgnoreUnmappedProperties();

            // The nested trigger object here is FTPTriggerConditionCDC, and its ID keeps the full
            // DeviceORTriggerCondtnID name on the destination.
            CreateMap<FTPFileTransferSettingCDC, PrintFTPFileTransferSettingCDC>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.DeviceORTriggerCondtnID, src => src.MapFrom(cdc => cdc.FTPTriggerConditionCDC.DeviceORTriggerCondtnID));
            // FTP server manager settings need no renames.
            CreateMap<FTPServerManagerCDC, PrintFTPServerManagerCDC>().IgnoreUnmappedProperties();

            // Recipe data settings are copied by name only.
            CreateMap<RecipeDataSettingCDC, PrintRecipeDataSettingCDC>().IgnoreUnmappedProperties();

            // A single recipe channel maps by name. The recipe block list is handled by the
            // converter on the next map, not by this map.
            CreateMap<RecipeChannelCDC, PrintRecipeChannelCDC>().IgnoreUnmappedProperties();

            // The whole list of recipe blocks is turned into report channels by the
            // RecipeBlockToPrintRecipeChannel converter. AutoMapper creates that converter and
            // does no per-element mapping of its own.
            CreateMap<List<RecipeBlockCDC>, List<PrintRecipeChannelCDC>>().ConvertUsing<RecipeBlockToPrintRecipeChannel>();

            // The report keeps both the trigger condition ID and the selected trigger type, taken
            // from the script's nested TriggerConditionCDC.
            CreateMap<ProjectScriptCDC, PrintProjectScriptCDC>().IgnoreUnmappedProperties()
                .ForMember(dest => dest.TriggerConditionID, src => src.MapFrom(cdc => cdc.TriggerConditionCDC.DeviceORTriggerCondtnID))
                .ForMember(dest => dest.TriggerType, src => src.MapFrom(cdc => cdc.TriggerConditionCDC.InputSelectedTriggerType));

            // The source is the IScript interface, so members are read as that interface exposes
            // them, not from a concrete script class.
            CreateMap<IScript, PrintScriptCDC>().IgnoreUnmappedProperties();

            // The sorted script list keyed by int is turned into a plain list by the
            // SciptToPrintScript converter. How keys and order carry over is decided inside that
            // converter.
            CreateMap<SortedList<int, IScript>, List<PrintScriptCDC>>().ConvertUsing<SciptToPrintScript>();

            // Sound settings are copied by name only.
            CreateMap<SoundSettingsCDC, PrintSoundSettingsCDC>().IgnoreUnmappedProperties();

            // Maps the struct nested in SoundSettingsCDC to its own report type by matching member
            // names.
            CreateMap<SoundSettingsCDC.SOUNDSETTINGS_STRUCT, PrintSoundSettingStructCDC>().IgnoreUnmappedProperties();

            // The source spells the member RectTimeAfter, so name matching would not fill
            // RecTimeAfter without this explicit rule.
            CreateMap<MultimediaSettingsCDC, PrintMultimediaSettingsCDC>().IgnoreUnmappedProperties()
                .ForMember(dest => dest.RecTimeAfter, src => src.MapFrom(cdc => cdc.RectTimeAfter));

            // Screen property components become report screens by matching member names.
            CreateMap<ScreenPropertyComponent, PrintScreenCDC>().IgnoreUnmappedProperties();
            // ScreenNo is filled by an explicit MapFrom from the same-named source member, on top
            // of the name matching.
            CreateMap<OverlayScreens, PrintOverlayScreens>().IgnoreUnmappedProperties()
                .ForMember(dest => dest.ScreenNo, src => src.MapFrom(cdc => cdc.ScreenNo));

            // Group password settings fill the project security report by name only.
            CreateMap<GroupPasswordCDC, PrintProjectSecurityCDC>()
                .IgnoreUnmappedProperties();

            // Web page settings need no renames.
            CreateMap<WebPageCDC, PrintWebPageCDC>().IgnoreUnmappedProperties();

            // The screen number is written to the Label member as text through ToString. Here
            // IgnoreUnmappedProperties is called after the ForMember rule, whereas the other maps
            // call it first.
            CreateMap<UserManagerCDC, PrintUserAccountCDC>()
                .ForMember(dest => dest.DefaultCustomizePasswordInputScreenNoLabel, src =>
                    src.MapFrom(cdc => cdc.DefaultCustomizePasswordInputScreenNo.ToString()))
                .IgnoreUnmappedProperties();

            // Individual user passwords fill the project user account entries by name only.
            CreateMap<UserPasswordCDC, PrintProjectUserAccountCDC>().IgnoreUnmappedProperties();
        }
    }
}
