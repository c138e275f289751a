using System.Data;
using Dapper;
using Lordaren.Belterex.Entities;
using Lordaren.Belterex.StrongIds;
using GallaTor.Objets.References;

namespace Lordaren.Belterex.Repositories;

/// <summary>
/// Loads each herd row with its mailing address, detailed record and holder, read through the other
/// three repositories' SQL.
/// </summary>
public sealed class CheptelsRepository(IDbConnection connection, IAdressesCourrierRepository adressesCourrier,
    IInfosCheptelRepository infosCheptel, IDetenteursRepository detenteurs) : ICheptelsRepository
{
    /// <summary>
    /// The detailed record's flag for each production letter; a letter missing here matches no herd.
    /// </summary>
    private static readonly Dictionary<char, string> _flagsProduction = new()
    {
        ['B'] = "GrBovins", ['O'] = "GrOvins", ['C'] = "GrCaprins", ['P'] = "GrPorcins",
        ['V'] = "GrVolailleLapin", ['F'] = "GrPisciculture", ['A'] = "GrApiculture", ['E'] = "GrEquins"
    };

    public async Task<Cheptel?> GetByIdAsync(TiersCheptelId id, CancellationToken cancellationToken)
    {
        var row = await connection.QueryFirstOrDefaultAsync(new CommandDefinition("SELECT * FROM cheptel WHERE \"NumeroTiers\" = @NumeroTiers",
            new { NumeroTiers = id.NumeroSansEntete }, cancellationToken: cancellationToken));
        return row is null ? null : await LoadAsync(row, cancellationToken);
    }

    public Task<IReadOnlyCollection<Cheptel>> GetAllActifsAsync(Departement departement, CancellationToken cancellationToken)
        => LoadAllAsync(departement, null, cancellationToken);

    public Task<IReadOnlyCollection<TiersCheptelId>> GetAllActifsIdAsync(Departement departement, CancellationToken cancellationToken)
        => SelectIdsAsync(departement, null, cancellationToken);

    public Task<IReadOnlyCollection<Cheptel>> GetAllActifsAsync(Departement departement, char production, CancellationToken cancellationToken)
        => LoadAllAsync(departement, production, cancellationToken);

    public Task<IReadOnlyCollection<TiersCheptelId>> GetAllActifsIdAsync(Departement departement, char production, CancellationToken cancellationToken)
        => SelectIdsAsync(departement, production, cancellationToken);

    /// <summary>
    /// Active herds (no end of activity, or one still to come) whose number starts with the
    /// département's code, and whose detailed record has the production's flag when one is given.
    /// </summary>
    private async Task<IEnumerable<dynamic>> SelectActifsAsync(Departement departement, char? production, CancellationToken cancellationToken)
    {
        var sql = "SELECT * FROM cheptel c WHERE (c.\"DateFinActivite\" IS NULL OR c.\"DateFinActivite\" > LOCALTIMESTAMP) AND starts_with(c.\"NumeroTiers\", @Code)";
        if (production is char lettre)
        {
            if (!_flagsProduction.TryGetValue(lettre, out var flag)) return [];
            sql += $" AND EXISTS (SELECT 1 FROM infocheptel i WHERE i.\"Cheptel\" = c.\"NumeroTiers\" AND i.\"{flag}\")";
        }
        return await connection.QueryAsync(new CommandDefinition(sql, new { departement.Code }, cancellationToken: cancellationToken));
    }

    private async Task<IReadOnlyCollection<Cheptel>> LoadAllAsync(Departement departement, char? production, CancellationToken cancellationToken)
    {
        var cheptels = new List<Cheptel>();
        foreach (var row in await SelectActifsAsync(departement, production, cancellationToken))
            cheptels.Add(await LoadAsync(row, cancellationToken));
        return cheptels;
    }

    private async Task<IReadOnlyCollection<TiersCheptelId>> SelectIdsAsync(Departement departement, char? production, CancellationToken cancellationToken)
        => (await SelectActifsAsync(departement, production, cancellationToken))
            .Select(row => new TiersCheptelId((string)row.Pays, (string)row.NumeroTiers, (string)row.CodeOctagri, (string)row.NumeroDetenteur, (DateTime)row.DateDebutActivite))
            .ToList();

    /// <summary>
    /// Puts the child rows (null where there is none) into the herd row under the names that the
    /// Cheptel entity reads: address and record by the herd number, holder by the row's holder number.
    /// </summary>
    private async Task<Cheptel> LoadAsync(dynamic row, CancellationToken cancellationToken)
    {
        var colonnes = (IDictionary<string, object?>)row;
        var numero = new { Numero = (string)row.NumeroTiers };
        colonnes["AdresseCourrierBelterex"] = await SelectChildAsync(adressesCourrier.BuildSqlById("Numero"), numero, cancellationToken);
        colonnes["InfoCheptel"] = await SelectChildAsync(infosCheptel.BuildSqlById("Numero"), numero, cancellationToken);
        colonnes["DetenteurActuel"] = await SelectChildAsync(detenteurs.BuildSqlById("Numero"), new { Numero = (string)row.NumeroDetenteur }, cancellationToken);
        return Cheptel.FromModel(row);
    }

    private async Task<object?> SelectChildAsync(string sql, object parametres, CancellationToken cancellationToken)
        => await connection.QueryFirstOrDefaultAsync(new CommandDefinition(sql, parametres, cancellationToken: cancellationToken));
}
