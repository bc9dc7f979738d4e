/*
 * Registers two-way AutoMapper maps between the program's device, screen, monitor, communication,
 * project and script types and their Simulator counterparts. Maps are declared in pairs, one for
 * each direction, and pairs whose member names differ are joined member by member. Nested types
 * reuse maps declared elsewhere in the profile, so the profile must be loaded whole. Dictionaries,
 * sorted lists and interface-typed values are handed to separate converter types, whose logic is
 * not part of the profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Common;
using TCE.ICore.Data;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptClass;
using WindLDR.ScriptManager.ScriptCompiler;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Data.DataObjects.Screen;
using GartaVan.AutoMapperHelpCommon;
using TCE_ICore_Interfaces = TCE.ICore.Interfaces;
using WindLDR_ScriptManager_Interfaces = WindLDR.ScriptManager.Interfaces;
using WindLDR_ScriptManager_ScriptClass = WindLDR.ScriptManager.ScriptClass;
using WindLDR_ScriptManager_ScriptCompiler = WindLDR.ScriptManager.ScriptCompiler;

namespace WindOINV4.AutoMapperHelp
{
    /// <summary>
    /// AutoMapper profile that holds all of these map definitions; it keeps no state of its own.
    /// </summary>
    public class SimulatorMappingProfile : Profile
    {
        /// <summary>
        /// AutoMapper calls this when the profile is added to a mapper configuration, and no map
        /// below exists before that call.
        /// </summary>
        protected override void Configure()
        {
            // The source exposes prefixed names such as m_sProjectName, so each member is tied to
            // its destination property explicitly; members left out follow AutoMapper's same-name
            // convention.
            CreateMap<CommunicationCDC, SimulatorCommunicationCDC>()
                .ForMember(dest => dest.OIType, src => src.MapFrom(cdc => cdc.m_eOIType))
                .ForMember(dest => dest.PortType, src => src.MapFrom(cdc => cdc.m_byPortType))
                .ForMember(dest => dest.MultiDrop, src => src.MapFrom(cdc => cdc.m_eMultiDrop))
                .ForMember(dest => dest.Option, src => src.MapFrom(cdc => cdc.m_byOption))
                .ForMember(dest => dest.OITypeID, src => src.MapFrom(cdc => cdc.m_unOITypeID))
                .ForMember(dest => dest.FreeMemorySpace, src => src.MapFrom(cdc => cdc.m_sFreeMemorySpace))
                .ForMember(dest => dest.RuntimeVersion, src => src.MapFrom(cdc => cdc.m_sRuntimeVersion))
                .ForMember(dest => dest.DriverVersion, src => src.MapFrom(cdc => cdc.m_sDriverVersion))
                .ForMember(dest => dest.ProjectName, src => src.MapFrom(cdc => cdc.m_sProjectName))
                .ForMember(dest => dest.ProjectPath, src => src.MapFrom(cdc => cdc.m_sProjectPath))
                .ForMember(dest => dest.Protocol1, src => src.MapFrom(cdc => cdc.m_byProtocol1))
                .ForMember(dest => dest.Protocol2, src => src.MapFrom(cdc => cdc.m_byProtocol2))
                .ForMember(dest => dest.PlcManufacturer, src => src.MapFrom(cdc => cdc.m_byPLCManufacturer));


            // This reverse map mirrors the one above; HashCode is excluded separately so that no
            // value is copied into it.
            CreateMap<SimulatorCommunicationCDC, CommunicationCDC>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.m_eOIType, src => src.MapFrom(cdc => cdc.OIType))
                .ForMember(dest => dest.m_byPortType, src => src.MapFrom(cdc => cdc.PortType))
                .ForMember(dest => dest.m_eMultiDrop, src => src.MapFrom(cdc => cdc.MultiDrop))
                .ForMember(dest => dest.m_byOption, src => src.MapFrom(cdc => cdc.Option))
                .ForMember(dest => dest.m_unOITypeID, src => src.MapFrom(cdc => cdc.OITypeID))
                .ForMember(dest => dest.m_sFreeMemorySpace, src => src.MapFrom(cdc => cdc.FreeMemorySpace))
                .ForMember(dest => dest.m_sRuntimeVersion, src => src.MapFrom(cdc => cdc.RuntimeVersion))
                .ForMember(dest => dest.m_sDriverVersion, src => src.MapFrom(cdc => cdc.DriverVersion))
                .ForMember(dest => dest.m_sProjectName, src => src.MapFrom(cdc => cdc.ProjectName))
                .ForMember(dest => dest.m_sProjectPath, src => src.MapFrom(cdc => cdc.ProjectPath))
                .ForMember(dest => dest.m_byProtocol1, src => src.MapFrom(cdc => cdc.Protocol1))
                .ForMember(dest => dest.m_byProtocol2, src => src.MapFrom(cdc => cdc.Protocol2))
                .ForMember(dest => dest.m_byPLCManufacturer, src => src.MapFrom(cdc => cdc.PlcManufacturer)).ForMember(dest => dest.HashCode, src => src.Ignore());



            // No member configuration is given, so both directions depend on the two structs
            // sharing member names.
            CreateMap<MonitorDeviceStruct, SimulatorMonitorDeviceStruct>();

            CreateMap<SimulatorMonitorDeviceStruct, MonitorDeviceStruct>();



            // Sections is mapped through the Section-to-SimulatorSection map further down, one
            // element at a time, so that map must stay registered.
            CreateMap<DeviceProperty, SimulatorDeviceProperty>()
               .ForMember(dest => dest.Sections, src => src.MapFrom(cdc => cdc.Sections));

            // This reverse direction turns each element back through the
            // SimulatorSection-to-Section map.
            CreateMap<SimulatorDeviceProperty, DeviceProperty>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.Sections, src => src.MapFrom(cdc => cdc.Sections));

            // The device range maps carry no member settings in either direction.
            CreateMap<SimulatorDeviceRange, DeviceRange>();
            CreateMap<DeviceRange, SimulatorDeviceRange>();

            // The source members are lower-case (sectionID, devicesGenerated), so they are named
            // explicitly; Min and Max match by name.
            CreateMap<Section, SimulatorSection>()
                .ForMember(dest => dest.SectionID, src => src.MapFrom(cdc => cdc.sectionID))
                .ForMember(dest => dest.DevicesGenerated, src => src.MapFrom(cdc => cdc.devicesGenerated));

            // Section is created through its three-argument constructor instead of a parameterless
            // one, and the remaining members are mapped afterwards. For example, SectionID 2, Min
            // 0 and Max 99 give new Section(2, 0, 99), and then devicesGenerated is copied.
            CreateMap<SimulatorSection, Section>()
                .ConstructUsing(src => new Section(src.SectionID, src.Min, src.Max))
                .ForMember(dest => dest.devicesGenerated, src => src.MapFrom(cdc => cdc.DevicesGenerated));


            // The overlay list has a different name on each side, and its elements use the
            // OverlayScreens maps below.
            CreateMap<ScreenPropertyComponent, SimulatorScreen>()
               .ForMember(dest => dest.OverlayScreens, src => src.MapFrom(cdc => cdc.OverlayScreenList));

            CreateMap<SimulatorScreen, ScreenPropertyComponent>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.OverlayScreenList, src => src.MapFrom(cdc => cdc.OverlayScreens));

            // The entire conversion to the IScreen interface is delegated to IScreenConverter, so
            // no member configuration applies to it.
            CreateMap<SimulatorScreen, IScreen>().ConvertUsing<IScreenConverter>();

            // ScreenNo has the same name on both sides, but it is still mapped explicitly.
            CreateMap<OverlayScreens, SimulatorOverlayScreens>()
              .ForMember(dest => dest.ScreenNo, src => src.MapFrom(cdc => cdc.ScreenNo));

            CreateMap<SimulatorOverlayScreens, OverlayScreens>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.ScreenNo, src => src.MapFrom(cdc => cdc.ScreenNo));

            // The resolver returns null when the source object itself is null. Otherwise it casts
            // DeviceProperty through object to the concrete DeviceProperty, which throws
            // InvalidCastException if the runtime type differs, and maps it with the static
            // Mapper.
            CreateMap<MonitorCDC, SimulatorMonitorCDC>()
               .ForMember(dest => dest.DeviceProperty, src => src.ResolveUsing(cdc => cdc != null ? Mapper.Map<SimulatorDeviceProperty>((DeviceProperty)(object)cdc.DeviceProperty) : null));

            // The static Mapper.Map call only works if the static mapper's configuration includes
            // the SimulatorDeviceProperty maps in this profile.
            CreateMap<SimulatorMonitorCDC, MonitorCDC>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.DeviceProperty, src => src.ResolveUsing(cdc => cdc != null ? Mapper.Map<DeviceProperty>(cdc.DeviceProperty) : null));


            // A nested dictionary keyed by screen is converted as a whole by a dedicated type
            // converter, in each direction.
            CreateMap<Dictionary<IScreen, Dictionary<string, MonitorCDC>>, Dictionary<SimulatorScreen, Dictionary<string, SimulatorMonitorCDC>>>()
               .ConvertUsing<MonitorListDictionaryTypeConverterToSimulator>();

            CreateMap<Dictionary<SimulatorScreen, Dictionary<string, SimulatorMonitorCDC>>, Dictionary<IScreen, Dictionary<string, MonitorCDC>>>()
                .ConvertUsing<MonitorListDictionaryTypeConverterFromSimulator>();



            // The OI type and the host interface network settings are renamed here; the nested
            // network object uses the HostIFNetworkCDC maps at the end of the profile.
            CreateMap<ProjectSettingCDC, SimulatorProjectCDC>()
               .ForMember(dest => dest.ProjectOIType, src => src.MapFrom(cdc => cdc.eOIType))
               .ForMember(dest => dest.ObjHostIFNetworkCDC, src => src.MapFrom(cdc => cdc.objHostIFNetworkCDC));

            CreateMap<SimulatorProjectCDC, ProjectSettingCDC>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.eOIType, src => src.MapFrom(cdc => cdc.ProjectOIType))
                .ForMember(dest => dest.objHostIFNetworkCDC, src => src.MapFrom(cdc => cdc.ObjHostIFNetworkCDC));


            // Each element of the interface list is converted through the InterfaceBaseCDC maps
            // that follow.
            CreateMap<CommunicationInterface, SimulatorCommunicationInterface>()
                .ForMember(dest => dest.ListInterfaceBaseCDC, src => src.MapFrom(cdc => cdc.InterfaceBaseCDC));

            CreateMap<SimulatorCommunicationInterface, CommunicationInterface>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.InterfaceBaseCDC, src => src.MapFrom(cdc => cdc.ListInterfaceBaseCDC));



            // Selectable protocols move between a member named as an array and one named as a
            // list; AutoMapper converts the collection element by element.
            CreateMap<InterfaceBaseCDC, SimulatorInterfaceBaseCDC>()
                .ForMember(dest => dest.ListSelectableProtocols, src => src.MapFrom(cdc => cdc.ArrSelectableProtocols));

            CreateMap<SimulatorInterfaceBaseCDC, InterfaceBaseCDC>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.ArrSelectableProtocols, src => src.MapFrom(cdc => cdc.ListSelectableProtocols));



            // DevProp and DeviceProp are the same data under different names.
            CreateMap<Device, SimulatorTCEDevice>()
                .ForMember(dest => dest.DeviceProp, src => src.MapFrom(cdc => cdc.DevProp));

            CreateMap<SimulatorTCEDevice, Device>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.DevProp, src => src.MapFrom(cdc => cdc.DeviceProp));



            // Values typed as the IDevice interface bypass the member maps above and go through
            // dedicated converters in both directions.
            CreateMap<TCE_ICore_Interfaces.IDevice, SimulatorTCEDevice>().ConvertUsing<DeivceConvertToSimulator>();

            CreateMap<SimulatorTCEDevice, TCE_ICore_Interfaces.IDevice>().ConvertUsing<DeivceConvertFromSimulator>();



            // The script interface maps to SimulatorScript by matching member names.
            CreateMap<WindLDR_ScriptManager_Interfaces.IScript, SimulatorScript>();

            // The reverse map targets the concrete Script class rather than the IScript interface.
            CreateMap<SimulatorScript, WindLDR_ScriptManager_ScriptClass.Script>().IgnoreUnmappedProperties();

            // Sorted lists of scripts keyed by int are converted whole by converter types in each
            // direction.
            CreateMap<SortedList<int, WindLDR_ScriptManager_Interfaces.IScript>, SortedList<int, SimulatorScript>>()
                   .ConvertUsing<SortedListSciptToSimulator>();

            CreateMap<SortedList<int, SimulatorScript>, SortedList<int, WindLDR_ScriptManager_Interfaces.IScript>>()
                .ConvertUsing<SortedListSciptFromSimulator>();



            // Each prefixed field of UsedDeviceInfo is named explicitly, because the convention
            // cannot match m_ names to the plain property names.
            CreateMap<UsedDeviceInfo, SimulatorUsedDeviceInfo>()
                .ForMember(dest => dest.InternalDeviceID, src => src.MapFrom(cdc => cdc.m_dwInternalDeviceID))
                .ForMember(dest => dest.DeviceName, src => src.MapFrom(cdc => cdc.m_sDeviceName))
                .ForMember(dest => dest.ReadOrWriteDevice, src => src.MapFrom(cdc => cdc.m_bReadOrWriteDevice))
                .ForMember(dest => dest.DeviceCount, src => src.MapFrom(cdc => cdc.m_uiDeviceCount));

            CreateMap<SimulatorUsedDeviceInfo, UsedDeviceInfo>()
                .IgnoreUnmappedProperties()
                .ForMember(dest => dest.m_dwInternalDeviceID, src => src.MapFrom(cdc => cdc.InternalDeviceID))
                .ForMember(dest => dest.m_sDeviceName, src => src.MapFrom(cdc => cdc.DeviceName))
                .ForMember(dest => dest.m_bReadOrWriteDevice, src => src.MapFrom(cdc => cdc.ReadOrWriteDevice))
                .ForMember(dest => dest.m_uiDeviceCount, src => src.MapFrom(cdc => cdc.DeviceCount));


            // Dictionaries of used-device lists are converted whole by converter types, not by the
            // element map above.
            CreateMap<Dictionary<int, List<UsedDeviceInfo>>, Dictionary<int, List<SimulatorUsedDeviceInfo>>>()
              .ConvertUsing<UsedDeviceInfoToSimulator>();

            CreateMap<Dictionary<int, List<SimulatorUsedDeviceInfo>>, Dictionary<int, List<UsedDeviceInfo>>>()
                .ConvertUsing<UsedDeviceInfoFromSimulator>();



            // The remaining maps rely on name matching alone; the reverse maps add only
            // IgnoreUnmappedProperties.
            CreateMap<CommunicationDriverCDC, SimulatorCommunicationDriverCDC>();

            CreateMap<SimulatorCommunicationDriverCDC, CommunicationDriverCDC>()
                .IgnoreUnmappedProperties();

            // Both ProjectSettingCDC maps use these maps for their nested host interface network
            // object.
            CreateMap<HostIFNetworkCDC, SimulatorHostIFNetworkCDC>();

            CreateMap<SimulatorHostIFNetworkCDC, HostIFNetworkCDC>().IgnoreUnmappedProperties();

            CreateMap<NetworkSettingForDeviceCDC, SimulatorNetworkSettingForDeviceCDC>();

            CreateMap<SimulatorNetworkSettingForDeviceCDC, NetworkSettingForDeviceCDC>().IgnoreUnmappedProperties();
        }
    }
}
