/*
 * Checks that herd ids compare and hash by country and number alone, and that the label and
 * service-elevage flag follow the country, the flag also the number.
 */
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Tests;

public class StrongIdTests
{
    [Fact]
    public void Deux_ids_du_meme_cheptel_sont_egaux_quels_que_soient_octagri_detenteur_et_debut()
    {
        var id = new TiersCheptelId("FR", "67447999");
        // Adds octagri, holder and start date, which equality must ignore.
        var meme = new TiersCheptelId("FR", "67447999", "OCT", "D1", new DateTime(2001, 2, 3));
        var autre = new TiersCheptelId("FR", "67447998");

        Assert.True(id == meme);
        Assert.True(id.Equals((object)meme));
        Assert.Equal(id.GetHashCode(), meme.GetHashCode());
        Assert.True(id != autre);
        Assert.False(id.Equals(autre));
    }

    [Fact]
    public void Le_libelle_et_le_service_elevage_dependent_du_pays()
    {
        Assert.Equal("FR 67447999", new TiersCheptelId("FR", "67447999").LibelleNumeroCheptel);
        // An empty country leaves the label as the bare number, without a leading space.
        Assert.Equal("67447999", new TiersCheptelId("", "67447999").LibelleNumeroCheptel);
        Assert.True(new TiersCheptelId("FR", "67447999").IsCheptelServiceElevage);
        Assert.False(new TiersCheptelId("BE", "67447999").IsCheptelServiceElevage);
        Assert.False(new TiersCheptelId("FR", "67447998").IsCheptelServiceElevage);
    }
}
