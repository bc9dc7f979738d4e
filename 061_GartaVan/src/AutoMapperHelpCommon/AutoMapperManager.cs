using System;
using AutoMapper;

namespace GartaVan.AutoMapperHelpCommon
{
    /// <summary>
    /// A class that manages the mapping.
    /// </summary>
    public class AutoMapperManager
    {
        /// <summary>
        /// ActionGetConfiguration
        /// </summary>
        public static Action<IConfiguration> ActionGetConfiguration;

        /// <summary>
        /// ActionExceptionOutput
        /// </summary>
        public static Action<Exception> ActionExceptionOutput;


        /// <summary>
        /// Initialize the Auto map.
        /// </summary>
        public static void InitialMapping()
        {
            // Any exception from configuring or validating is handed to ActionExceptionOutput and
            // not rethrown. That delegate must be assigned before this call, or the catch block
            // itself throws a NullReferenceException.
            try
            {
                AutoMapperConfiguration.Configure();

                // Validation runs after Configure, so a destination member that is neither mapped
                // nor ignored shows up here instead of at the first Map call.
                Mapper.AssertConfigurationIsValid();
            }
            catch (Exception eX)
            {
                ActionExceptionOutput(eX);
            }
        }


        /// <summary>
        /// Call AutoMapper Mapper.Map.
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TDestination"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static TDestination Mapping<TSource, TDestination>(TSource obj)
        {
            // Uses the static Mapper, so InitialMapping must have run first.
            return Mapper.Map<TSource, TDestination>(obj);
        }
    }
}
