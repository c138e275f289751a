/*
 * Maps a herd entity to its response and back. The response is always tagged TypologieTiers.Chel,
 * and the nested address, holder and info values are each converted by Mapper.Map for their
 * response type. The reverse builds the entity through BuildEntity keyed by TiersCheptelId.
 */
using GallaTor.Mapping;
using Lordaren.Belterex.DTOs;
using Lordaren.Belterex.Entities;
using Lordaren.Belterex.StrongIds;
using Lordaren.Core;

namespace Lordaren.Belterex.Mapping;

public sealed class CheptelProfile : MappingProfile<Cheptel, CheptelResponse>
{
	public CheptelProfile() : base(ProfileMode.Default) {}

	/// <summary>
	/// The values go in by position, so this order must match the response constructor exactly.
	/// </summary>
	protected override CheptelResponse InternalMap(Cheptel src)
		=> new(TypologieTiers.Chel, src.NumeroTiers, src.ExternalTableId, src.Denomination, src.DenominationCourte,
			   src.Destinataire1, src.Destinataire2, src.ComplementAdresse, src.AdresseVoie, src.DistributionSpeciale, src.CodePostal,
			   src.Commune, src.Pays, src.Telephone1, src.Telephone2, src.Fax, src.Mail, src.NumeroDetenteur, src.CodeOctagri, src.Siren,
			   src.Numagrin, src.DateDebutActivite, src.DateFinActivite, src.CategorieCheptelBovin, src.Siret, src.Numagrit,
			   Mapper.Map<AdresseCourrierResponse>(src.AdresseCourrierBelterex),
			   Mapper.Map<DetenteurResponse>(src.DetenteurActuel),
			   Mapper.Map<InfoCheptelResponse>(src.InfoCheptel));

	protected override Cheptel InternalMapBack(CheptelResponse src) => BuildEntity<TiersCheptelId, Cheptel>(src);
}
