/*
 * Checks that the API builder, given the base route "api", produces GET calls nested under
 * belterex for all herds, for one herd and for its mailing address. Each call carries the herd
 * number but not the country code, and the calls are only built, never sent.
 */
using GallaTor.Net.Http;
using Lordaren.Belterex.ApiCalls;
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Tests;

public class ApiCallTests
{
    [Fact]
    public void Les_routes_sont_imbriquees_sous_belterex_et_portent_le_numero_du_cheptel()
    {
        var api = new BelterexApiCallBuilder("api");
        var id = new PaysCheptelId("FR", "67447999");

        var calls = new[] { Lire(api.Cheptels.GetAll()), Lire(api.Cheptels.GetById(id)), Lire(api.AdressesCourrier.GetById(id)) };

        Assert.Equal([(HttpMethod.Get, "api/belterex/cheptels"), (HttpMethod.Get, "api/belterex/cheptels/67447999"),
            (HttpMethod.Get, "api/belterex/adrcour/67447999")], calls);
    }

    private static (HttpMethod, string) Lire<T>(ResponseApiCall<T> call) => (call.Method, call.Route);
}
