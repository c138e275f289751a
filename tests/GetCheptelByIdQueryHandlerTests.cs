/*
 * Stores one sample herd in the shared test fixture, then asks the query handler for it and for an
 * unknown number, checking that the first returns the stored response and the second a 404 error.
 */
using System.Net;
using Lordaren.Belterex.Messaging.Cheptels;
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Tests;

public class GetCheptelByIdQueryHandlerTests(BaseDeTest baseDeTest) : IClassFixture<BaseDeTest>
{
    [Fact]
    public async Task Un_cheptel_stocke_revient_en_reponse_et_un_inconnu_en_erreur_404()
    {
        var cheptel = Exemples.Cheptel("67447999");
        baseDeTest.Stocker(cheptel);
        var handler = new GetCheptelByIdQueryHandler(baseDeTest.Cheptels, baseDeTest.Mapper);

        var trouve = await handler.Handle(new GetCheptelByIdQuery(new TiersCheptelId("FR", "67447999")), default);
        var inconnu = await handler.Handle(new GetCheptelByIdQuery(new TiersCheptelId("FR", "67000000")), default);

        // The stored herd is expected back whole except MdpNet, which comes back null.
        Assert.Equal(cheptel with { InfoCheptel = cheptel.InfoCheptel with { MdpNet = null! } }, trouve.Value);
        Assert.Equal(HttpStatusCode.NotFound, inconnu.Error!.StatusCode);
        Assert.Equal($"{typeof(Entities.Cheptel).FullName}:NotFound", inconnu.Error.Code);
    }
}
