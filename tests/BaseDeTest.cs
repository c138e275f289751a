/*
 * Gives each test class a database of its own: it creates one with a random name on the server
 * named by BELTEREX_DB, applies the schema, and builds the four repositories over one connection,
 * with the herd repository drawing on the other three. Stocker writes a response record and its
 * nested records as rows through Inserer, which turns a record's plain properties into columns of
 * the same names.
 */
using Dapper;
using GallaTor.Mapping;
using Lordaren.Belterex.DTOs;
using Lordaren.Belterex.Mapping;
using Lordaren.Belterex.Repositories;
using Npgsql;

namespace Lordaren.Belterex.Tests;

/// <summary>
/// A fresh database with the schema applied, and the module joined over it as the example joins it.
/// </summary>
public sealed class BaseDeTest
{
    public BaseDeTest()
    {
        var builder = new NpgsqlConnectionStringBuilder(Environment.GetEnvironmentVariable("BELTEREX_DB") ?? "Host=localhost;Username=postgres;Database=postgres");
        // The "N" format gives 32 lowercase hex digits with no hyphens, so the name works as an
        // unquoted identifier and every fixture starts from an empty database.
        var nom = "belterex_" + Guid.NewGuid().ToString("N");
        // CREATE DATABASE runs through a connection to the configured database, which is disposed
        // at once; every later statement goes to the new database.
        using (var serveur = new NpgsqlConnection(builder.ConnectionString))
            serveur.Execute($"CREATE DATABASE {nom}");
        builder.Database = nom;
        Connection = new NpgsqlConnection(builder.ConnectionString);
        Connection.Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Repositories", "schema.sql")));
        AdressesCourrier = new AdressesCourrierRepository(Connection);
        InfosCheptel = new InfosCheptelRepository(Connection);
        Detenteurs = new DetenteursRepository(Connection);
        Cheptels = new CheptelsRepository(Connection, AdressesCourrier, InfosCheptel, Detenteurs);
    }

    public NpgsqlConnection Connection { get; }
    public AdressesCourrierRepository AdressesCourrier { get; }
    public InfosCheptelRepository InfosCheptel { get; }
    public DetenteursRepository Detenteurs { get; }
    public CheptelsRepository Cheptels { get; }
    public Mapper Mapper { get; } = NouveauMapper();

    public static Mapper NouveauMapper() => new(new CheptelProfile(), new AdresseCourrierProfile(), new DetenteurProfile(), new InfoCheptelProfile());

    /// <summary>
    /// Stores the herd and each nested record that it holds.
    /// </summary>
    public void Stocker(CheptelResponse cheptel)
    {
        Inserer("cheptel", cheptel);
        if (cheptel.AdresseCourrierBelterex is { } adresse) Inserer("adrcour", adresse);
        if (cheptel.InfoCheptel is { } info) Inserer("infocheptel", info);
        if (cheptel.DetenteurActuel is { } detenteur) Inserer("detenteur", detenteur);
    }

    /// <summary>
    /// One row from the record's plain fields, each a parameter.
    /// </summary>
    public void Inserer(string table, object ligne)
    {
        var colonnes = ligne.GetType().GetProperties()
            .Where(p => p.PropertyType == typeof(string) || p.PropertyType.IsValueType && !p.PropertyType.IsEnum)
            .Select(p => p.Name).ToList();
        // Column names are quoted so they keep their case, matching the quoted names the
        // repositories query, such as "NumeroTiers".
        Connection.Execute($"INSERT INTO {table} ({string.Join(", ", colonnes.Select(c => $"\"{c}\""))}) VALUES ({string.Join(", ", colonnes.Select(c => "@" + c))})", ligne);
    }
}
