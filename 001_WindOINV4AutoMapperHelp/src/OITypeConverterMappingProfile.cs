/*
 * Maps Serial2InterfaceCDC and Serial3InterfaceCDC in both directions by member name.
 */
using AutoMapper;
using WindOINV3.CDC;

namespace WindOINV4.AutoMapperHelp
{
    public class OITypeConverterMappingProfile : Profile
    {
        protected override void Configure()
        {
            CreateMap<Serial2InterfaceCDC,Serial3InterfaceCDC>();
            CreateMap<Serial3InterfaceCDC,Serial2InterfaceCDC>();
        }
    }
}
