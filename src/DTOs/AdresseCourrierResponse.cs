namespace Lordaren.Belterex.DTOs;

/// <summary>
/// Positional record, so the constructor and Deconstruct follow this parameter order; reordering or
/// inserting fields breaks every positional caller. Two instances are equal when all fields match.
/// TDFin is the only nullable member. No field is validated or normalised here, so the strings
/// arrive exactly as the caller supplies them.
/// </summary>
public record AdresseCourrierResponse
(
    /// <summary>
    /// Code postal du cheptel
    /// </summary>
    string CpCheptel,

    /// <summary>
    /// Numero du cheptel
    /// </summary>
    string Cheptel,

    /// <summary>
    /// Civilité du titulaire du cheptel
    /// </summary>
    string Civil,

    /// <summary>
    /// Nom du titulaire du cheptel
    /// </summary>
    string Nom,

    /// <summary>
    /// 1ère ligne de l'adresse de correspondance
    /// </summary>
    string Adresse,

    /// <summary>
    /// 2ème ligne de l'adresse de correspondance
    /// </summary>
    string Adresse2,

    /// <summary>
    /// Code postal de l'adresse de correspondance
    /// </summary>
    string CPostal,

    /// <summary>
    /// Ville de l'adresse de correspondance
    /// </summary>
    string Commune,

    /// <summary>
    /// Numero de téléphone 1 du correspondant
    /// </summary>
    string Tel1,

    /// <summary>
    /// Numero de téléphone 2 du correspondant
    /// </summary>
    string Tel2,

    /// <summary>
    /// Numero de fax du correspondant
    /// </summary>
    string Fax,

    /// <summary>
    /// Date de fin de cotisation
    /// </summary>
    DateTime? TDFin,

    /// <summary>
    /// 2 derniers chiffres du N° postal du cheptel
    /// </summary>
    string Departement,

    /// <summary>
    /// 'O'=Adresse spécifique  Tout autre cas non)
    /// </summary>
    bool AdrSpec
);
