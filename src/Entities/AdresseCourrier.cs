/*
 * Wraps one database row holding a mailing address for a country and herd pair, and exposes it
 * through the ISimpleAdresse contract. PopulateFromDb copies the row's columns into an inner
 * SimpleAdresse and separately keeps the cessation date, department and specific-address flag. It
 * returns a PaysCheptelId built from the CpCheptel and Cheptel columns. Address members delegate
 * to the inner address, and the name and formatted-address members strip every asterisk.
 */
using System;
using GallaTor.Domain.Entities;
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Entities;

/// <summary>
/// Permet de transformer une adresse du service AdresseCourrier
/// en une des adresses standards utilisées dans les imports déclaration
/// </summary>
public sealed class AdresseCourrier : Entity<PaysCheptelId, AdresseCourrier>,
    ISimpleAdresse
{
    /// <summary>
    /// Assigned only in PopulateFromDb, and read by every delegating member, so those members need
    /// the row to have been populated first.
    /// </summary>
    private SimpleAdresse _adresse;

    private AdresseCourrier(dynamic model) => LoadFromDb(model);

    public string Civilite => _adresse.Civilite;

    /// <summary>
    /// Replace removes every asterisk, not just a trailing one, so "DUPONT*" gives "DUPONT"; it
    /// assumes Nom is not null.
    /// </summary>
    public string Nom => _adresse.Nom.Replace(
        "*", string.Empty);

    public string NomComplet => _adresse.NomComplet.Replace(
        "*", string.Empty);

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

    public string AdresseCompleteFormatted => _adresse.AdresseCompleteFormatted.Replace(
        "*", string.Empty);

    public string AdresseCompleteTelFaxFormatted => _adresse.AdresseCompleteTelFaxFormatted.Replace(
        "*", string.Empty);

    public string NomContact => _adresse.NomContact.Replace(
        "*", string.Empty);

    public DateTime? DateCessation { get; private set; }

    public string Departement { get; private set; }

    public bool AdresseSpecifique { get; private set; }

    public bool CompareAdresse(ISimpleAdresse otherAdresse) => _adresse.CompareAdresse(otherAdresse);

    public IAdresse ToAdresse() => _adresse.ToAdresse();

    public IAdresse ToAdresse(string pays) => _adresse.ToAdresse(pays);

    protected override PaysCheptelId PopulateFromDb(dynamic poco, string typeName)
    {
        // The explicit string casts give the key typed values taken from the dynamic row.
        var pays = (string)poco.CpCheptel;
        var identite = (string)poco.Cheptel;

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
        };

        // A null TDFin stays null through the nullable cast, meaning no cessation date.
        DateCessation = (DateTime?)poco.TDFin;
        Departement = poco.Departement;
        AdresseSpecifique = poco.AdrSpec;

        return new PaysCheptelId(pays, identite);
    }
}
