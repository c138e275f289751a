using GallaTor.Mapping;
using Lordaren.Belterex.DTOs;
using Lordaren.Belterex.Entities;
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Mapping;

/// <summary>
/// Maps the detailed herd record, with its memberships, activity flags, bank and site details, to a
/// response.
/// </summary>
public sealed class InfoCheptelProfile : MappingProfile<InfoCheptel, InfoCheptelResponse>
{
	public InfoCheptelProfile() : base(ProfileMode.Default) {}

	/// <summary>
	/// The response constructor takes these values positionally. With so many bool and date fields
	/// in a row, a swapped pair still compiles but lands in the wrong property. Add or move any
	/// field in the same place here and in the response type, and keep the country code and herd
	/// number first. The internet password stays out of the response, so MdpNet is always null.
	/// </summary>
	protected override InfoCheptelResponse InternalMap(InfoCheptel src)
		=> new(src.Id.CodePays, src.Id.NumeroCheptel, src.EstAdherantCcbv, src.EstAdherantFiliation, src.EstAdherantCia, src.EstAdherantGds,
			   src.EstAtelierEngraisseur, src.EstProducteurCommercial, src.EstProducteurEmbouche, src.GenisseViande, src.GenisseLaitiere,
			   src.EstProducteurReproducteurs, src.EstNaisseurEngraisseur, src.VacheLaitiere, src.VeauSousMere, src.VeauSevre, src.Upra1,
			   src.ResponsableIdentification, src.CaprinLait, src.CaprinViande, src.Chevaux, src.AvicultureCuniculture, src.Apiculture,
			   src.Pisciculture, src.DateCessation, src.DateCreation, src.EstFlaguePasseport, src.EstHabiliteN98, src.EstAdherantCL,
			   src.NumeroCompostage, src.OvinLait, src.OvinViande, src.EstPorcinEngraisseur, src.EstPorcinNaisseurEngraisseur, src.EstPorcinNaisseur,
			   src.VeauBoucherie, src.NaisseurBroutards, src.NumeroVeterinaire, src.CodeAgentHabituel, src.AgentVisite, src.Clerib, src.CodeBanque,
			   src.CodeGuichet, src.NumeroCompte, src.DernierNumeroFolioEdite, src.DernierNumeroFolioSaisi, src.DateAnniversaireLivreBovins,
			   src.DateDerniereEditionLivreBovins, src.EditerRecapitulatifFiscal, src.TypeRecapitulatifFiscal, src.DateAnniversaireListeBovins,
			   src.DateDerniereEditionListeBovins, src.IndicatifMarquagePorcin, src.CoordoneesLambertX, src.CoordoneesLambertY, src.CoordoneesLambertReference,
			   src.TypeExploitation, src.GroupementViande, null, src.BovinPension, src.CodeINSEE, src.EstActifBovins, src.EstActifOvins,
			   src.EstActifCaprins, src.EstActifPorcins, src.EstActifVolailleLapin, src.EstActifPisciculture, src.EstActifApiculture, src.EstActifEquins,
			   src.EstAdherantHcp, src.Categorie, src.DateSignatureEngagementDetenteur, src.EstHabiliteR2, src.TypeBoucleElectroniqueBovine,
			   src.DateSignatureContratCpb, src.FabricantR2, src.FabricantN98, src.DateSignatureElectronique,
			   src.SiteAdresse, src.SiteAdresse2, src.SiteCodePostal, src.SiteCommune, src.SiteTelephone1, src.SiteFax);

	/// <summary>
	/// The entity is rebuilt with the same country-plus-herd-number key as the mailing address.
	/// Check new fields on both the response and the entity so they still round-trip.
	/// </summary>
	protected override InfoCheptel InternalMapBack(InfoCheptelResponse src) => BuildEntity<PaysCheptelId, InfoCheptel>(src);
}
