/*
 * Provides one shared object that gives AutoMapperManager two callbacks. The first registers this
 * assembly's four mapping profiles on a configuration. The second writes mapping exceptions to the
 * error log.
 */
using AutoMapper;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using WindLDR.Globals.Enums;
using GartaVan.AutoMapperHelpCommon;

namespace WindOINV4.AutoMapperHelp
{
   public class AutoMapperDelegate
    {
        /// <summary>
        /// Created on the first read of Instance and returned on every later read.
        /// </summary>
        private static AutoMapperDelegate instance;
        public static AutoMapperDelegate Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AutoMapperDelegate();
                }

                return instance;
            }
        }

        public void InitializeAutoMapperManager()
        {
            // Until this runs, AutoMapperManager's two action hooks do not point at this class's
            // delegates.
            AutoMapperManager.ActionGetConfiguration = GetConfiguration;
            AutoMapperManager.ActionExceptionOutput = ExceptionOutput;
        }

        Action<IConfiguration> GetConfiguration = delegate (IConfiguration configuration)
        {
            configuration.AddProfile<SimulatorMappingProfile>();
            configuration.AddProfile<PrintSettingMappingProfile>();
            configuration.AddProfile<OITypeConverterMappingProfile>();
            configuration.AddProfile<ExpansionModuleMappingProfile>();
        };

        Action<Exception> ExceptionOutput = delegate (Exception ex)
        {
            // Only the message and stack trace are logged, tagged as ErrorType.Exception, with
            // null passed as the second argument.
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
        };
    }
}
