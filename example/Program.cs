// The module's start, doing the host's part for one herd: its API calls, GetCheptelByIdQuery's
// result, and the active herds of its département.
using System.Text.Json;
using Dapper;
using GallaTor.Mapping;
using GallaTor.Net.Http;
using GallaTor.Objets.References;
using Lordaren.Belterex.ApiCalls;
using Lordaren.Belterex.Mapping;
using Lordaren.Belterex.Messaging.Cheptels;
using Lordaren.Belterex.Repositories;
using Lordaren.Belterex.StrongIds;
using Npgsql;

// Exactly two arguments are expected, the country code and the herd number; any other count prints
// the usage line to standard error and exits with code 2.
if (args.Length != 2)
{
    Console.Error.WriteLine("usage: Lordaren.Belterex.Example PAYS NUMERO_CHEPTEL");
    return 2;
}
var (pays, numero) = (args[0], args[1]);

// BELTEREX_DB chooses the server; without it a local PostgreSQL default is used.
await using var connection = new NpgsqlConnection(Environment.GetEnvironmentVariable("BELTEREX_DB") ?? "Host=localhost;Username=postgres;Database=postgres");
// The schema script shipped beside the binary runs before any query, so the tables that the
// repositories read exist.
await connection.ExecuteAsync(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Repositories", "schema.sql")));
// The herd repository asks the other three for their SQL to load each herd's child rows.
var cheptels = new CheptelsRepository(connection, new AdressesCourrierRepository(connection),
    new InfosCheptelRepository(connection), new DetenteursRepository(connection));
// Every profile is given, because Map picks one by source and destination type.
var mapper = new Mapper(new CheptelProfile(), new AdresseCourrierProfile(), new DetenteurProfile(), new InfoCheptelProfile());
var handler = new GetCheptelByIdQueryHandler(cheptels, mapper);

var api = new BelterexApiCallBuilder("api");
var paysCheptelId = new PaysCheptelId(pays, numero);
// Afficher only prints each call's method and route; nothing is sent.
Afficher(api.Cheptels.GetAll());
Afficher(api.Cheptels.GetById(paysCheptelId));
Afficher(api.AdressesCourrier.GetById(paysCheptelId));

var result = await handler.Handle(new GetCheptelByIdQuery(new TiersCheptelId(pays, numero)), CancellationToken.None);
// A missing herd prints its error's code, numeric status and message; a found one prints the
// response as indented JSON.
Console.WriteLine(result.Error is { } error
    ? $"{error.Code} {(int)error.StatusCode} {error.Message}"
    : JsonSerializer.Serialize(result.Value, new JsonSerializerOptions { WriteIndented = true }));

// The département is the first two characters of the herd number, so "67447999" gives "67"; a
// number shorter than two characters throws here.
var departement = new Departement(numero[..2]);
Console.WriteLine($"Cheptels actifs du département {departement.Code} :");
foreach (var actif in await cheptels.GetAllActifsIdAsync(departement, CancellationToken.None))
    Console.WriteLine(actif);
return 0;

static void Afficher<T>(ResponseApiCall<T> call) => Console.WriteLine($"{call.Method} {call.Route}");
