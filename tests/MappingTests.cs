/*
 * Round-trips a filled response through the herd entity and back, expecting it unchanged except
 * that the mail name loses its leading asterisk and MdpNet becomes null; also checks the entity's
 * full name and info flags.
 */
using Lordaren.Belterex.DTOs;
using Lordaren.Belterex.Entities;

namespace Lordaren.Belterex.Tests;

public class MappingTests
{
    [Fact]
    public void Une_reponse_mappee_en_entite_puis_en_reponse_revient_egale_sans_asterisque()
    {
        var mapper = BaseDeTest.NouveauMapper();
        var reponse = Exemples.Remplir<CheptelResponse>();
        var adresse = reponse.AdresseCourrierBelterex with { Nom = "*DUPONT" };

        var cheptel = mapper.Map<Cheptel>(reponse with { AdresseCourrierBelterex = adresse })!;

        Assert.Equal(reponse with { AdresseCourrierBelterex = adresse with { Nom = "DUPONT" }, InfoCheptel = reponse.InfoCheptel with { MdpNet = null! } },
            mapper.Map<CheptelResponse>(cheptel));
        Assert.Equal("Civil DUPONT", cheptel.AdresseCourrierBelterex!.NomComplet);
        // Reading through ICheptelInfo checks that the interface members expose the same values as
        // the response's GrBovins, GrOvins and Categorie.
        ICheptelInfo info = cheptel.InfoCheptel!;
        Assert.Equal((reponse.InfoCheptel.GrBovins, reponse.InfoCheptel.GrOvins, reponse.InfoCheptel.Categorie),
            (info.EstActifBovins, info.EstActifOvins, info.Categorie));
    }
}
