// Stand-in for the AutoMapper release that the project's mapping code was written against: its
// static Mapper, profiles with an overridable Configure, and type converters that read the source
// from the resolution context. No served release has that form (the oldest served one, 8.0.0,
// has neither), so this stand-in takes the calls in the project's form and hands the mapping work
// on to the served AutoMapper 8.0.0. Only the members that the project calls are here.
extern alias AM8;

using System;
using System.Linq;
using Engine = AM8::AutoMapper;

namespace AutoMapper
{
    /// <summary>
    /// The mapping configuration of the whole program.
    /// </summary>
    public static class Mapper
    {
        /// <summary>
        /// The configuration made by the last Initialize; null before the first one ends.
        /// </summary>
        private static Engine.IConfigurationProvider configuration;

        /// <summary>
        /// The configuration that Initialize is making; null outside Initialize.
        /// </summary>
        private static Engine.IMapperConfigurationExpression configuring;

        /// <summary>
        /// Replaces the whole configuration by the one that action makes.
        /// </summary>
        public static void Initialize(Action<IConfiguration> action)
        {
            Engine.Mapper.Reset();
            Engine.Mapper.Initialize(expression =>
            {
                configuring = expression;
                action(new Configuration(expression));
            });
            configuring = null;
            configuration = Engine.Mapper.Configuration;
        }

        public static TDestination Map<TDestination>(object source)
        {
            return Engine.Mapper.Map<TDestination>(source);
        }

        public static TDestination Map<TSource, TDestination>(TSource source)
        {
            return Engine.Mapper.Map<TSource, TDestination>(source);
        }

        /// <summary>
        /// Throws when a destination member is neither mapped nor ignored.
        /// </summary>
        public static void AssertConfigurationIsValid()
        {
            Engine.Mapper.AssertConfigurationIsValid();
        }

        /// <summary>
        /// The map from TSource to TDestination: during Initialize, as the calls made on it so far
        /// set it; after, in the configuration made by the last Initialize. Null when there is none.
        /// </summary>
        public static TypeMap FindTypeMapFor<TSource, TDestination>()
        {
            Engine.TypeMap map = configuring != null ? MapBeingMade(typeof(TSource), typeof(TDestination))
                : configuration == null ? null : configuration.FindTypeMapFor<TSource, TDestination>();
            return map == null ? null : new TypeMap(map);
        }

        /// <summary>
        /// The map from source to destination that the configuration being made holds, with the
        /// member settings made on it so far, or null when it holds none.
        /// </summary>
        private static Engine.TypeMap MapBeingMade(Type source, Type destination)
        {
            Engine.Configuration.IProfileConfiguration profile = (Engine.Configuration.IProfileConfiguration)configuring;
            Engine.Configuration.ITypeMapConfiguration made = profile.TypeMapConfigs.LastOrDefault(map => map.SourceType == source && map.DestinationType == destination);
            if (made == null)
                return null;
            Engine.TypeMap typeMap = new Engine.TypeMapFactory().CreateTypeMap(source, destination, new Engine.ProfileMap(profile));
            made.Configure(typeMap);
            return typeMap;
        }
    }

    /// <summary>
    /// The configuration that Mapper.Initialize hands to its action.
    /// </summary>
    public interface IConfiguration
    {
        void AddProfile<TProfile>() where TProfile : Profile, new();
    }

    internal class Configuration : IConfiguration
    {
        private readonly Engine.IMapperConfigurationExpression expression;

        internal Configuration(Engine.IMapperConfigurationExpression expression)
        {
            this.expression = expression;
        }

        /// <summary>
        /// Adds the maps that the profile's Configure makes.
        /// </summary>
        public void AddProfile<TProfile>() where TProfile : Profile, new()
        {
            new TProfile().Apply(expression);
        }
    }

    /// <summary>
    /// A map from one type to another, once configured.
    /// </summary>
    public class TypeMap
    {
        private readonly Engine.TypeMap map;

        internal TypeMap(Engine.TypeMap map)
        {
            this.map = map;
        }

        /// <summary>
        /// The destination members that nothing maps and that are not ignored.
        /// </summary>
        public string[] GetUnmappedPropertyNames()
        {
            return map.GetUnmappedPropertyNames();
        }
    }
}
