/*
 * Maps a holder entity to its response, splitting the PaysDetenteurId key into country code and
 * holder number as the first two values, and builds the entity back through BuildEntity keyed by
 * PaysDetenteurId.
 */
using GallaTor.Mapping;
using Lordaren.Belterex.DTOs;
using Lordaren.Belterex.Entities;
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Mapping;

public sealed class DetenteurProfile : MappingProfile<Detenteur, DetenteurResponse>
{
	public DetenteurProfile() : base(ProfileMode.Default) {}

	protected override DetenteurResponse InternalMap(Detenteur src)
		=> new(src.Id.CodePays, src.Id.NumeroDetenteur, src.Civilite, src.Nom, src.Adresse1, src.Adresse2, src.CodePostal,
			   src.Commune, src.Telephone1, src.Telephone2, src.Fax, src.Mail, src.Siren, src.Numagrin);

	protected override Detenteur InternalMapBack(DetenteurResponse src) => BuildEntity<PaysDetenteurId, Detenteur>(src);
}
