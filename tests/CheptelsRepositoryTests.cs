/*
 * Checks against the shared fixture database that a herd comes back by id with its nested records,
 * that a missing address gives a null property while the holder still loads, and that an unknown
 * number gives null. It also checks that each child repository returns the stored record once it
 * is mapped back to its response.
 */
using Lordaren.Belterex.DTOs;
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Tests;

public class CheptelsRepositoryTests(BaseDeTest baseDeTest) : IClassFixture<BaseDeTest>
{
    [Fact]
    public async Task Un_cheptel_revient_par_son_id_avec_ses_enregistrements_ou_null()
    {
        baseDeTest.Stocker(Exemples.Cheptel("67000001"));
        // Stocker skips the adrcour row for a null address, so LoadAsync finds no child row and
        // stores null for it.
        baseDeTest.Stocker(Exemples.Cheptel("67000002") with { AdresseCourrierBelterex = null! });

        var complet = await baseDeTest.Cheptels.GetByIdAsync(new TiersCheptelId("FR", "67000001"), default);
        var sansAdresse = await baseDeTest.Cheptels.GetByIdAsync(new TiersCheptelId("FR", "67000002"), default);

        Assert.Equal("67000001", complet!.AdresseCourrierBelterex!.Id.NumeroCheptel);
        Assert.Equal("67000001", complet.InfoCheptel!.Id.NumeroCheptel);
        // The holder is found through the herd row's NumeroDetenteur column, which holds
        // D67000001, not through the herd number.
        Assert.Equal("D67000001", complet.DetenteurActuel!.Id.NumeroDetenteur);
        Assert.Null(sansAdresse!.AdresseCourrierBelterex);
        Assert.NotNull(sansAdresse.DetenteurActuel);
        Assert.Null(await baseDeTest.Cheptels.GetByIdAsync(new TiersCheptelId("FR", "67999999"), default));
    }

    [Fact]
    public async Task Chaque_repository_enfant_garde_les_valeurs_stockees()
    {
        var cheptel = Exemples.Cheptel("69000001");
        // Each child record is altered before it is stored, so the comparisons below depend on the
        // stored columns.
        var adresse = cheptel.AdresseCourrierBelterex with { CPostal = "01000", TDFin = new DateTime(2020, 5, 1), AdrSpec = false };
        var info = cheptel.InfoCheptel with { NumComp = null, GrBovins = false, Cpostal = "06000" };
        var detenteur = cheptel.DetenteurActuel with { CPostal = "04000" };
        baseDeTest.Stocker(cheptel with { AdresseCourrierBelterex = adresse, InfoCheptel = info, DetenteurActuel = detenteur });

        var id = new PaysCheptelId("FR", "69000001");
        // The address is read by herd number and mapped back to its response type; records compare
        // field by field, so every stored value has to come back unchanged.
        Assert.Equal(adresse, baseDeTest.Mapper.Map<AdresseCourrierResponse>(await baseDeTest.AdressesCourrier.GetByIdAsync(id, default)));
        // The record read back is expected to have MdpNet null whatever was stored, so the
        // expected value is cleared before comparing.
        Assert.Equal(info with { MdpNet = null! }, baseDeTest.Mapper.Map<InfoCheptelResponse>(await baseDeTest.InfosCheptel.GetByIdAsync(id, default)));
        Assert.Equal(detenteur, baseDeTest.Mapper.Map<DetenteurResponse>(
            await baseDeTest.Detenteurs.GetByIdAsync(new PaysDetenteurId("FR", "D69000001"), default)));
    }
}
