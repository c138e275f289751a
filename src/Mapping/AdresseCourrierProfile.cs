/*
 * Turns a mail-address entity into its response and back; the response takes the composite key's
 * two parts as its leading values, while the reverse goes through BuildEntity keyed by
 * PaysCheptelId.
 */
using GallaTor.Mapping;
using Lordaren.Belterex.DTOs;
using Lordaren.Belterex.Entities;
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Mapping;

public sealed class AdresseCourrierProfile : MappingProfile<AdresseCourrier, AdresseCourrierResponse>
{
	public AdresseCourrierProfile() : base(ProfileMode.Default) {}

	protected override AdresseCourrierResponse InternalMap(AdresseCourrier src)
		=> new(src.Id.CodePays, src.Id.NumeroCheptel, src.Civilite, src.Nom, src.Adresse1, src.Adresse2, src.CodePostal,
			   src.Commune, src.Telephone1, src.Telephone2, src.Fax, src.DateCessation, src.Departement, src.AdresseSpecifique);

	protected override AdresseCourrier InternalMapBack(AdresseCourrierResponse src) => BuildEntity<PaysCheptelId, AdresseCourrier>(src);
}
