/*
 * Declares the repository contracts for Cheptel, AdresseCourrier, InfoCheptel and Detenteur. Each
 * one combines IDataSelect, keyed by a typed id, with IDapperDbTransaction, and the last three
 * also expose an SQL builder for lookup by id.
 */
using Lordaren.Belterex.Entities;
using Lordaren.Belterex.StrongIds;
using GallaTor.Domain.Repositories;
using GallaTor.Objets.References;
using GallaTor.Data;

namespace Lordaren.Belterex.Repositories;

public interface ICheptelsRepository : IDataSelect<Cheptel, TiersCheptelId>, IDapperDbTransaction
{
    /// <summary>
    /// The four queries take a Departement, and two also take a production char. The Id variants
    /// return only TiersCheptelId values instead of whole Cheptel entities.
    /// </summary>
    Task<IReadOnlyCollection<Cheptel>> GetAllActifsAsync(Departement departement, CancellationToken cancellationToken);
    Task<IReadOnlyCollection<TiersCheptelId>> GetAllActifsIdAsync(Departement departement, CancellationToken cancellationToken);
    Task<IReadOnlyCollection<Cheptel>> GetAllActifsAsync(Departement departement, char production, CancellationToken cancellationToken);
    Task<IReadOnlyCollection<TiersCheptelId>> GetAllActifsIdAsync(Departement departement, char production, CancellationToken cancellationToken);
}

public interface IAdressesCourrierRepository : IDataSelect<AdresseCourrier, PaysCheptelId>, IDapperDbTransaction
{
    /// <summary>
    /// Returns SQL text instead of running it, so the caller chooses the parameter name that the
    /// SQL refers to for the cheptel number.
    /// </summary>
    string BuildSqlById(string numCheptelParamName);
}

public interface IInfosCheptelRepository : IDataSelect<InfoCheptel, PaysCheptelId>, IDapperDbTransaction
{
    string BuildSqlById(string cheptelParamName);
}

public interface IDetenteursRepository : IDataSelect<Detenteur, PaysDetenteurId>, IDapperDbTransaction
{
    string BuildSqlById(string numDetenteurParamName);
}
