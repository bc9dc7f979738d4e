/*
 * Builds the static AutoMapper configuration in one Initialize call: the
 * AutoMapperManager.ActionGetConfiguration hook runs first, then the print-setting profile is
 * added.
 */
using AutoMapper;

namespace GartaVan.AutoMapperHelpCommon
{
    public class AutoMapperConfiguration
    {

        public static void Configure()
        {
            Mapper.Initialize(delegate (IConfiguration cfg)
            {
                // ActionGetConfiguration must be assigned before Configure runs, because invoking
                // a null delegate here throws inside Initialize.
                AutoMapperManager.ActionGetConfiguration(cfg);

                cfg.AddProfile<PrintSettingCommonMappingProfile>();
            });
        }
    }
}
