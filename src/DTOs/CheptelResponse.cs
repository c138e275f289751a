/*
 * Defines one immutable response record that carries a tiers' identifiers, contact and address
 * strings, activity dates and three nested response objects together.
 */
using System;
using Lordaren.Core;

namespace Lordaren.Belterex.DTOs;

/// <summary>
/// As a positional record, its constructor argument order defines the properties, equality and
/// deconstruction. Among the dates, only DateFinActivite can be null; DateDebutActivite always
/// holds a DateTime.
/// </summary>
public record CheptelResponse(
    TypologieTiers TypeTiers, string NumeroTiers, string ExternalTableId, string Denomination, string DenominationCourte,
    string Destinataire1, string Destinataire2, string ComplementAdresse, string AdresseVoie, string DistributionSpeciale,
    string CodePostal, string Commune, string Pays, string Tel1, string Tel2, string Fax, string Mail, string NumeroDetenteur,
    string CodeOctagri, string Siren, string Numagrin, DateTime DateDebutActivite, DateTime? DateFinActivite, string CategorieCheptelBovin,
    string Siret, string Numagrit, AdresseCourrierResponse AdresseCourrierBelterex, DetenteurResponse DetenteurActuel,
    InfoCheptelResponse InfoCheptel);
