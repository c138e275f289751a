// Stand-in for the GallaTor framework's mapping types, which no registry serves: only the members
// that Lordaren.Belterex calls.
using GallaTor.Domain.Entities;

namespace GallaTor.Mapping;

public enum ProfileMode
{
    Default
}

/// <summary>
/// What the Mapper sees of a profile, whatever its types.
/// </summary>
public interface IMappingProfile
{
    Type SourceType { get; }
    Type DestinationType { get; }
    void Attach(Mapper mapper);
    object Map(object source);
    object MapBack(object destination);
}

public abstract class MappingProfile<TSource, TDestination> : IMappingProfile
    where TSource : notnull
    where TDestination : notnull
{
    protected MappingProfile(ProfileMode mode) {}

    /// <summary>
    /// The Mapper that holds this profile, for nested records.
    /// </summary>
    protected Mapper Mapper { get; private set; } = null!;

    protected abstract TDestination InternalMap(TSource src);

    protected abstract TSource InternalMapBack(TDestination src);

    /// <summary>
    /// Loads the entity with the response record as its dynamic model.
    /// </summary>
    protected static TEntity BuildEntity<TId, TEntity>(TDestination src) where TEntity : Entity<TId, TEntity>
        => Entity<TId, TEntity>.FromModel(src);

    Type IMappingProfile.SourceType => typeof(TSource);
    Type IMappingProfile.DestinationType => typeof(TDestination);
    void IMappingProfile.Attach(Mapper mapper) => Mapper = mapper;
    object IMappingProfile.Map(object source) => InternalMap((TSource)source);
    object IMappingProfile.MapBack(object destination) => InternalMapBack((TDestination)destination);
}

public sealed class Mapper
{
    private readonly IMappingProfile[] _profiles;

    public Mapper(params IMappingProfile[] profiles)
    {
        _profiles = profiles;
        foreach (var profile in profiles)
            profile.Attach(this);
    }

    /// <summary>
    /// Runs the profile for the source's type and TDestination, in either direction; null gives null.
    /// </summary>
    public TDestination? Map<TDestination>(object? source)
    {
        if (source is null) return default;
        var type = source.GetType();
        foreach (var profile in _profiles)
        {
            if (profile.SourceType == type && profile.DestinationType == typeof(TDestination))
                return (TDestination)profile.Map(source);
            if (profile.DestinationType == type && profile.SourceType == typeof(TDestination))
                return (TDestination)profile.MapBack(source);
        }
        throw new InvalidOperationException($"No profile maps {type.Name} to {typeof(TDestination).Name}.");
    }
}
