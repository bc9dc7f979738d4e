using System.Collections.Generic;
using AutoMapper;

namespace GartaVan.AutoMapperHelpCommon
{
    public static class MapperExtensions
    {
        /// <summary>
        /// Setting Mapping
        /// Unmapped destination properties are ignored.
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TDestination"></typeparam>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static IMappingExpression<TSource, TDestination> IgnoreUnmappedProperties<TSource, TDestination>(this IMappingExpression<TSource, TDestination> expression)
        {
            // Looks up the map being built in the static Mapper, with the members set on it so far.
            TypeMap map = Mapper.FindTypeMapFor<TSource, TDestination>();

            // If no map is registered, the expression comes back unchanged.
            if (map == null)
                return expression;

            IList<string> unmappedNames = map.GetUnmappedPropertyNames();

            foreach (string propName in unmappedNames)
            {
                // Marks each unmapped destination member as ignored, so AssertConfigurationIsValid
                // does not report it.
                expression.ForMember(propName, opt => opt.Ignore());
            }
            return expression;
        }
    }
}
