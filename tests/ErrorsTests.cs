/*
 * Checks that the not-found errors for herd, mail address and holder carry a code from the
 * entity's full type name, status 404, and the quoted id in their message.
 */
using System.Net;
using Lordaren.Belterex.Errors;
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Tests;

public class ErrorsTests
{
    [Fact]
    public void Chaque_erreur_NotFound_porte_le_type_de_son_entite_le_statut_404_et_l_id()
    {
        var erreurs = new[]
        {
            (BelterexErrors.Cheptel.NotFound(new TiersCheptelId("FR", "67447999")), typeof(Entities.Cheptel), "FR67447999"),
            (BelterexErrors.AdresseCourrier.NotFound(new PaysCheptelId("FR", "67447999")), typeof(Entities.AdresseCourrier), "FR 67447999"),
            (BelterexErrors.Detenteur.NotFound(new PaysDetenteurId("FR", "D1")), typeof(Entities.Detenteur), "FR D1")
        };

        foreach (var (erreur, entite, id) in erreurs)
        {
            Assert.Equal($"{entite.FullName}:NotFound", erreur.Code);
            Assert.Equal(HttpStatusCode.NotFound, erreur.StatusCode);
            // The herd id shows country and number joined, and the two others put a space between
            // them.
            Assert.Contains($"'{id}'", erreur.Message);
        }
    }
}
