/*
 * Carries fourteen string values together as one immutable record.
 */
namespace Lordaren.Belterex.DTOs;

/// <summary>
/// Constructor arguments must follow this field order, and equality compares every field by value.
/// </summary>
public record DetenteurResponse(
    string PaysDetenteur,
    string NumDetenteur,
    string Civil,
    string Nom,
    string Adresse,
    string Adresse2,
    string CPostal,
    string Commune,
    string Tel1,
    string Tel2,
    string Fax,
    string Courriel,
    string Siren,
    string Numagrin
);
