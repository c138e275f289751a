// Stand-in for the GallaTor framework's repository interface, which no registry serves.
namespace GallaTor.Domain.Repositories;

public interface IDataSelect<TEntity, TId>
{
    /// <summary>
    /// The entity with that id, or null when there is none.
    /// </summary>
    Task<TEntity?> GetByIdAsync(TId id, CancellationToken cancellationToken);
}
