/*
 * Creates the not-found errors for Cheptel, AdresseCourrier and Detenteur. Each one is an app
 * error with HTTP status 404, a French message naming the missing id, and a code built from the
 * entity type's name.
 */
using System.Net;
using Lordaren.Belterex.Entities;
using Lordaren.Belterex.StrongIds;
using GallaTor.Domain.Primitives;

namespace Lordaren.Belterex.Errors;

public static class BelterexErrors
{
    public static class Cheptel
    {
        /// <summary>
        /// The prefix is the entity's full type name, so each error code takes the form
        /// "&lt;namespace&gt;.Cheptel:NotFound" and stays distinct across the three nested classes.
        /// </summary>
        private static readonly string _prefix = typeof(Entities.Cheptel).FullName!;

        /// <summary>
        /// This message shows cheptelId.Numero, while the other two factories show a Libelle
        /// property of their ids.
        /// </summary>
        public static Error NotFound(TiersCheptelId cheptelId) => Error.CreateAppError($"{_prefix}:NotFound", $"Le cheptel identifié '{cheptelId.Numero}' n'a pas été trouvé.", HttpStatusCode.NotFound);
    }

    public static class AdresseCourrier
    {
        private static readonly string _prefix = typeof(Entities.AdresseCourrier).FullName!;

        public static Error NotFound(PaysCheptelId paysCheptelId) => Error.CreateAppError($"{_prefix}:NotFound", $"L'adresse courrier du cheptel identifié '{paysCheptelId.LibelleNumeroCheptel}' n'a pas été trouvé.", HttpStatusCode.NotFound);
    }

    public static class Detenteur
    {
        private static readonly string _prefix = typeof(Entities.Detenteur).FullName!;

        public static Error NotFound(PaysDetenteurId paysDetenteurId) => Error.CreateAppError($"{_prefix}:NotFound", $"Le détenteur identifié '{paysDetenteurId.LibelleNumeroDetenteur}' n'a pas été trouvé.", HttpStatusCode.NotFound);
    }
}
