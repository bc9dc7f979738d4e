/*
 * Defines the AutoMapper rules for expansion module data. Software entries copy their bin-file
 * path into PLCSoftwarePath and copy their version. Module info goes through a custom converter
 * instead of by-name mapping. The converter copies the name and slot, then fills the PLC codes
 * when the module name is found in PLCInfoIndexTable.
 */
using AutoMapper;
using WindOINV3.CDC;
using WindOINV4.WCFNetNamedPipeService;

namespace WindOINV4.AutoMapperHelp
{
    public class ExpansionModuleMappingProfile : Profile
    {
        protected override void Configure()
        {
            CreateMap<ExpansionModuleSystemSoftware, ExpansionModuleSoftwareDataCDC>()
                .ForMember(dest => dest.PLCSoftwarePath,
                src => { src.MapFrom(cdc => cdc.RelativePathToBinFile); })
                .ForMember(dest => dest.Version,
                src => { src.MapFrom(cdc => cdc.Version); });

            CreateMap<ExpansionModuleInfo, ExpansionModuleDataCDC>()
                .ConvertUsing<ExpansionModuleDataConverter>();
        }

        public class ExpansionModuleDataConverter : ITypeConverter<ExpansionModuleInfo, ExpansionModuleDataCDC>
        {
            public ExpansionModuleDataCDC Convert(ResolutionContext context)
            {
                var cdc = new ExpansionModuleDataCDC();

                // A null context or a null source value yields null rather than an empty
                // ExpansionModuleDataCDC.
                if (context == null || context.IsSourceValueNull)
                {
                    cdc = null;
                }
                else
                {
                    var structure = (ExpansionModuleInfo)context.SourceValue;
                    cdc.ModuleName = structure.ModuleName;
                    cdc.SlotNumber = structure.SlotNumber;

                    // Modules missing from the table keep PLCCode, PLCSubCode and PLCTypeCode
                    // unset.
                    if (WindOINV3.Common.Collections.PLCCodeTable.PLCInfoIndexTable.ContainsKey(structure.ModuleName))
                    {
                        // Indexing by cdc.ModuleName matches the ContainsKey check because it was
                        // copied from structure.ModuleName just above.
                        var plcInfo = WindOINV3.Common.Collections.PLCCodeTable.PLCInfoIndexTable[cdc.ModuleName];
                        // System.Convert.ToByte throws if a table code does not fit in a byte.
                        cdc.PLCCode = System.Convert.ToByte(plcInfo.PLCCode);
                        cdc.PLCSubCode = System.Convert.ToByte(plcInfo.PLCSubCode);
                        cdc.PLCTypeCode = plcInfo.PLCTypeCode;
                    }
                }
                return cdc;
            }
        }
    }
}
