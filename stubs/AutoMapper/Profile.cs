// Stand-in for the AutoMapper release that the project's mapping code was written against: a
// profile makes its maps in Configure. The maps are handed on to the served AutoMapper 8.0.0.
extern alias AM8;

using System;
using System.Linq.Expressions;
using Engine = AM8::AutoMapper;

namespace AutoMapper
{
    /// <summary>
    /// A set of maps, made by Configure when the profile is added.
    /// </summary>
    public abstract class Profile
    {
        private Engine.IProfileExpression expression;

        protected abstract void Configure();

        internal void Apply(Engine.IProfileExpression expression)
        {
            this.expression = expression;
            Configure();
        }

        protected IMappingExpression<TSource, TDestination> CreateMap<TSource, TDestination>()
        {
            return new MappingExpression<TSource, TDestination>(expression.CreateMap<TSource, TDestination>());
        }
    }

    /// <summary>
    /// The settings of one map.
    /// </summary>
    public interface IMappingExpression<TSource, TDestination>
    {
        IMappingExpression<TSource, TDestination> ForMember<TMember>(Expression<Func<TDestination, TMember>> destinationMember, Action<IMemberConfigurationExpression<TSource>> memberOptions);

        IMappingExpression<TSource, TDestination> ForMember(string name, Action<IMemberConfigurationExpression<TSource>> memberOptions);

        IMappingExpression<TSource, TDestination> ConstructUsing(Func<TSource, TDestination> constructor);

        /// <summary>
        /// The whole map is made by a new TTypeConverter.
        /// </summary>
        void ConvertUsing<TTypeConverter>() where TTypeConverter : ITypeConverter<TSource, TDestination>;
    }

    /// <summary>
    /// The settings of one destination member.
    /// </summary>
    public interface IMemberConfigurationExpression<TSource>
    {
        void MapFrom<TSourceMember>(Expression<Func<TSource, TSourceMember>> sourceMember);

        void ResolveUsing(Func<TSource, object> resolver);

        void Ignore();
    }

    /// <summary>
    /// Makes a whole destination object from the source in the context.
    /// </summary>
    public interface ITypeConverter<TSource, TDestination>
    {
        TDestination Convert(ResolutionContext context);
    }

    /// <summary>
    /// What a type converter is handed: the source being mapped.
    /// </summary>
    public class ResolutionContext
    {
        internal ResolutionContext(object sourceValue)
        {
            SourceValue = sourceValue;
        }

        public object SourceValue { get; }

        public bool IsSourceValueNull
        {
            get { return SourceValue == null; }
        }
    }

    internal class MappingExpression<TSource, TDestination> : IMappingExpression<TSource, TDestination>
    {
        private readonly Engine.IMappingExpression<TSource, TDestination> expression;

        internal MappingExpression(Engine.IMappingExpression<TSource, TDestination> expression)
        {
            this.expression = expression;
        }

        public IMappingExpression<TSource, TDestination> ForMember<TMember>(Expression<Func<TDestination, TMember>> destinationMember, Action<IMemberConfigurationExpression<TSource>> memberOptions)
        {
            expression.ForMember(destinationMember, options => memberOptions(new MemberConfigurationExpression<TSource, TDestination, TMember>(options)));
            return this;
        }

        public IMappingExpression<TSource, TDestination> ForMember(string name, Action<IMemberConfigurationExpression<TSource>> memberOptions)
        {
            expression.ForMember(name, options => memberOptions(new MemberConfigurationExpression<TSource, TDestination, object>(options)));
            return this;
        }

        public IMappingExpression<TSource, TDestination> ConstructUsing(Func<TSource, TDestination> constructor)
        {
            expression.ConstructUsing((source, context) => constructor(source));
            return this;
        }

        public void ConvertUsing<TTypeConverter>() where TTypeConverter : ITypeConverter<TSource, TDestination>
        {
            expression.ConvertUsing((source, destination, context) => Activator.CreateInstance<TTypeConverter>().Convert(new ResolutionContext(source)));
        }
    }

    internal class MemberConfigurationExpression<TSource, TDestination, TMember> : IMemberConfigurationExpression<TSource>
    {
        private readonly Engine.IMemberConfigurationExpression<TSource, TDestination, TMember> options;

        internal MemberConfigurationExpression(Engine.IMemberConfigurationExpression<TSource, TDestination, TMember> options)
        {
            this.options = options;
        }

        public void MapFrom<TSourceMember>(Expression<Func<TSource, TSourceMember>> sourceMember)
        {
            options.MapFrom(sourceMember);
        }

        /// <summary>
        /// The member takes what resolver gives for the source.
        /// </summary>
        public void ResolveUsing(Func<TSource, object> resolver)
        {
            options.MapFrom((source, destination) => (TMember)resolver(source));
        }

        public void Ignore()
        {
            options.Ignore();
        }
    }
}
