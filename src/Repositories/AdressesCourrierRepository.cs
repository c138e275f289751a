/*
 * Reads a herd's mailing address from the adrcour table with Dapper, keeping the first row
 * returned, or null when there is none. It also lends its SQL to CheptelsRepository, which binds
 * it under a parameter name of its own.
 */
using System.Data;
using Dapper;
using Lordaren.Belterex.Entities;
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Repositories;

public sealed class AdressesCourrierRepository(IDbConnection connection) : IAdressesCourrierRepository
{
    /// <summary>
    /// By herd number alone: the API routes send only NumeroCheptel.
    /// </summary>
    public string BuildSqlById(string numCheptelParamName) => $"SELECT * FROM adrcour WHERE \"Cheptel\" = @{numCheptelParamName}";

    public async Task<AdresseCourrier?> GetByIdAsync(PaysCheptelId id, CancellationToken cancellationToken)
    {
        var row = await connection.QueryFirstOrDefaultAsync(new CommandDefinition(BuildSqlById("Cheptel"),
            new { Cheptel = id.NumeroCheptel }, cancellationToken: cancellationToken));
        return row is null ? null : AdresseCourrier.FromModel(row);
    }
}
