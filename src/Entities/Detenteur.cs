using Lordaren.Belterex.StrongIds;
using GallaTor.Domain.Entities;

namespace Lordaren.Belterex.Entities;

/// <summary>
/// Instances are created only from a database row through the private constructor, which hands the
/// row to the base loading logic.
/// </summary>
public sealed class Detenteur : Entity<PaysDetenteurId, Detenteur>, ISimpleAdresse
{
    #region Private fields

    private SimpleAdresse _adresse;

    #endregion

    #region Constructor

    /// <summary>
    /// Constructeur du détenteur à partir de l'entité DB dynamique
    /// </summary>
    /// <param name="model"></param>
    private Detenteur(dynamic model) => LoadFromDb(model);

    #endregion

    #region Properties

    public string Civilite => _adresse.Civilite;

    /// <summary>
    /// Asterisks are stripped on every read, so the stored name keeps them and comparisons through
    /// CompareAdresse see the raw value.
    /// </summary>
    public string Nom => _adresse.Nom.Replace("*", string.Empty);

    public string NomComplet => _adresse.NomComplet.Replace("*", string.Empty);

    public string Adresse1 => _adresse.Adresse1;

    public string Adresse2 => _adresse.Adresse2;

    public string CodePostal => _adresse.CodePostal;

    public string Commune => _adresse.Commune;

    public string CodePostalCommuneComplet => _adresse.CodePostalCommuneComplet;

    public string Telephone1 => _adresse.Telephone1;

    public string Telephone1Formatted => _adresse.Telephone1Formatted;

    public string Telephone2 => _adresse.Telephone2;

    public string Telephone2Formatted => _adresse.Telephone2Formatted;

    public string Fax => _adresse.Fax;

    public string FaxFormatted => _adresse.FaxFormatted;

    public string Mail => _adresse.Mail;

    /// <summary>
    /// Only the name-bearing values lose their asterisks; Civilite, street, postcode, commune,
    /// phones and mail are passed through unchanged.
    /// </summary>
    public string AdresseCompleteFormatted => _adresse.AdresseCompleteFormatted.Replace("*", string.Empty);

    public string AdresseCompleteTelFaxFormatted => _adresse.AdresseCompleteTelFaxFormatted.Replace("*", string.Empty);

    /// <summary>
    /// Replace is called on the returned string, so a null contact name throws instead of yielding
    /// an empty value.
    /// </summary>
    public string NomContact => _adresse.NomContact.Replace("*", string.Empty);

    public string Siren { get; private set; }

    public string Numagrin { get; private set; }

    #endregion

    #region Methods

    /// <summary>
    /// Compare si deux adresses sont identiques ou non
    /// </summary>
    /// <param name="otherAdresse"></param>
    /// <returns>vrai si les 2 adresses sont identiques</returns>
    public bool CompareAdresse(ISimpleAdresse otherAdresse) => _adresse.CompareAdresse(otherAdresse);

    /// <summary>
    /// Retourne l'objet IAdresse du Detenteur courant
    /// </summary>
    /// <returns>l'objet IAdresse du Detenteur courant</returns>
    public IAdresse ToAdresse() => _adresse.ToAdresse();

    /// <summary>
    /// Retourne l'objet IAdresse du Detenteur courant
    /// </summary>
    /// <param name="pays"></param>
    /// <returns>l'objet IAdresse du Detenteur courant</returns>
    public IAdresse ToAdresse(string pays) => _adresse.ToAdresse(pays);

    #endregion

    #region Protected methods

    /// <summary>
    /// Enrichit l'entité avec la source de données
    /// </summary>
    /// <param name="poco"></param>
    /// <param name="typeName"></param>
    protected override PaysDetenteurId PopulateFromDb(dynamic poco, string typeName)
    {
        // Every address property reads from this object, so any property access before the
        // database load has run will fail on a null reference.
        _adresse = new SimpleAdresse
        {
            Civilite = poco.Civil,
            Nom = poco.Nom,
            Adresse1 = poco.Adresse,
            Adresse2 = poco.Adresse2,
            CodePostal = poco.CPostal,
            Commune = poco.Commune,
            Telephone1 = poco.Tel1,
            Telephone2 = poco.Tel2,
            Fax = poco.Fax,
            Mail = poco.Courriel
        };
        Siren = poco.Siren;
        Numagrin = poco.Numagrin;

        // The identifier is the pair of holder country and holder number; the explicit string
        // casts bind the dynamic values to the two-string constructor at run time, so a row whose
        // fields are not strings fails here.
        return new PaysDetenteurId((string)poco.PaysDetenteur, (string)poco.NumDetenteur);
    }

    #endregion
}
