/*
 * Reads a holder from the detenteur table by holder number alone, leaving the country code unused;
 * no row gives null, and with several the first returned is kept. CheptelsRepository reuses the
 * SQL to load each herd's current holder.
 */
using System.Data;
using Dapper;
using Lordaren.Belterex.Entities;
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Repositories;

public sealed class DetenteursRepository(IDbConnection connection) : IDetenteursRepository
{
    public string BuildSqlById(string numDetenteurParamName) => $"SELECT * FROM detenteur WHERE \"NumDetenteur\" = @{numDetenteurParamName}";

    public async Task<Detenteur?> GetByIdAsync(PaysDetenteurId id, CancellationToken cancellationToken)
    {
        var row = await connection.QueryFirstOrDefaultAsync(new CommandDefinition(BuildSqlById("NumDetenteur"),
            new { NumDetenteur = id.NumeroDetenteur }, cancellationToken: cancellationToken));
        return row is null ? null : Detenteur.FromModel(row);
    }
}
