/*
 * Reads a herd's detailed record from the infocheptel table by herd number alone, leaving the
 * country code unused; no row gives null, and with several the first returned is kept.
 * CheptelsRepository reuses this SQL under its own parameter name.
 */
using System.Data;
using Dapper;
using Lordaren.Belterex.Entities;
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Repositories;

public sealed class InfosCheptelRepository(IDbConnection connection) : IInfosCheptelRepository
{
    public string BuildSqlById(string cheptelParamName) => $"SELECT * FROM infocheptel WHERE \"Cheptel\" = @{cheptelParamName}";

    public async Task<InfoCheptel?> GetByIdAsync(PaysCheptelId id, CancellationToken cancellationToken)
    {
        var row = await connection.QueryFirstOrDefaultAsync(new CommandDefinition(BuildSqlById("Cheptel"),
            new { Cheptel = id.NumeroCheptel }, cancellationToken: cancellationToken));
        return row is null ? null : InfoCheptel.FromModel(row);
    }
}
