/*
 * Builds a herd entity from a dynamic model, either a database row or a response record, by
 * copying its flat fields and turning its three nested records into entities of their own. The
 * private constructor hands the model to LoadFromDb. PopulateFromDb then reads the model and
 * returns the herd's id, built from the country, herd number, Octagri code, holder number and
 * start of activity.
 */
using GallaTor.Domain.Entities;
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Entities;

/// <summary>
/// A herd, with its mailing address, current holder and detailed record, loaded from a database row
/// or from a CheptelResponse.
/// </summary>
public sealed class Cheptel : Entity<TiersCheptelId, Cheptel>
{
    /// <summary>
    /// The model is dynamic, so each field read below is bound at run time by name, and the names
    /// used here are the ones every model has to carry.
    /// </summary>
    private Cheptel(dynamic model) => LoadFromDb(model);

    public string NumeroTiers { get; private set; }

    public string ExternalTableId { get; private set; }

    public string Denomination { get; private set; }

    public string DenominationCourte { get; private set; }

    public string Destinataire1 { get; private set; }

    public string Destinataire2 { get; private set; }

    public string ComplementAdresse { get; private set; }

    public string AdresseVoie { get; private set; }

    public string DistributionSpeciale { get; private set; }

    public string CodePostal { get; private set; }

    public string Commune { get; private set; }

    public string Pays { get; private set; }

    public string Telephone1 { get; private set; }

    public string Telephone2 { get; private set; }

    public string Fax { get; private set; }

    public string Mail { get; private set; }

    public string NumeroDetenteur { get; private set; }

    public string CodeOctagri { get; private set; }

    public string Siren { get; private set; }

    public string Numagrin { get; private set; }

    public DateTime DateDebutActivite { get; private set; }

    public DateTime? DateFinActivite { get; private set; }

    public string CategorieCheptelBovin { get; private set; }

    public string Siret { get; private set; }

    public string Numagrit { get; private set; }

    public AdresseCourrier? AdresseCourrierBelterex { get; private set; }

    public Detenteur? DetenteurActuel { get; private set; }

    public InfoCheptel? InfoCheptel { get; private set; }

    protected override TiersCheptelId PopulateFromDb(dynamic poco, string typeName)
    {
        NumeroTiers = poco.NumeroTiers;
        ExternalTableId = poco.ExternalTableId;
        Denomination = poco.Denomination;
        DenominationCourte = poco.DenominationCourte;
        Destinataire1 = poco.Destinataire1;
        Destinataire2 = poco.Destinataire2;
        ComplementAdresse = poco.ComplementAdresse;
        AdresseVoie = poco.AdresseVoie;
        DistributionSpeciale = poco.DistributionSpeciale;
        CodePostal = poco.CodePostal;
        Commune = poco.Commune;
        Pays = poco.Pays;
        // These are the only fields whose source names differ from the property names: a model
        // must carry Tel1 and Tel2, not Telephone1 and Telephone2.
        Telephone1 = poco.Tel1;
        Telephone2 = poco.Tel2;
        Fax = poco.Fax;
        Mail = poco.Mail;
        NumeroDetenteur = poco.NumeroDetenteur;
        CodeOctagri = poco.CodeOctagri;
        Siren = poco.Siren;
        Numagrin = poco.Numagrin;
        // A null start date fails at this cast to DateTime, while a null end date simply stays
        // null through the nullable cast.
        DateDebutActivite = (DateTime)poco.DateDebutActivite;
        DateFinActivite = (DateTime?)poco.DateFinActivite;
        CategorieCheptelBovin = poco.CategorieCheptelBovin;
        Siret = poco.Siret;
        Numagrit = poco.Numagrit;

        // The nested records are models of their own: rows that the repository puts under these
        // names, or the nested responses of a CheptelResponse.
        object? adresse = poco.AdresseCourrierBelterex;
        object? detenteur = poco.DetenteurActuel;
        object? info = poco.InfoCheptel;
        // When CheptelsRepository finds no child row it stores null under that name, and a
        // response may also hold a null nested record; either way the property is left null
        // instead of being loaded.
        AdresseCourrierBelterex = adresse is null ? null : AdresseCourrier.FromModel(adresse);
        DetenteurActuel = detenteur is null ? null : Detenteur.FromModel(detenteur);
        InfoCheptel = info is null ? null : InfoCheptel.FromModel(info);

        // The argument order matches the one CheptelsRepository uses when it lists ids straight
        // from rows, so an entity's Id and the listed id for the same row are built alike.
        return new TiersCheptelId(Pays, NumeroTiers, CodeOctagri, NumeroDetenteur, DateDebutActivite);
    }
}
