/*
 * Carries a single response as a record whose values are all set through one positional
 * constructor and then read back through init-only properties, with no logic of its own; the
 * System import supplies DateTime.
 */
using System;

namespace Lordaren.Belterex.DTOs
{
    /// <summary>
    /// Arguments bind by position, so reordering parameters silently swaps same-typed values at
    /// positional call sites. Equality compares every member by value. The DateTime? and int?
    /// members may be null, while TDCrea and the bool members always hold a value.
    /// </summary>
    public record InfoCheptelResponse(string CpCheptel, string Cheptel, bool AdhCCBV, bool AdhFil, bool AdhCIA, bool AdhGDS, bool AtelEngr, bool ProdComm, bool ProdEmb, bool GenVia, bool GenLai, bool ProdRepro, bool NaisEngr, bool VacLai, bool VeauSSMer, bool VeauSev, string Upra1, bool RespIden, bool CaprinLai, bool CaprinVia, bool Chevaux, bool AviCuni, bool Apicult, bool Piscicult, DateTime? TDFin, DateTime TDCrea, bool FlagDAB, bool Habilit, bool AdhCL, int? NumComp, bool OvinLai, bool OvinVia, bool PorcEngr, bool PorcNaisEng, bool PorcNais, bool VeauBouc, bool NaisBrout, string NumVeto, string Agenthabit, string AgentVisite, string Clerib, string Banque, string Guichet, string NoCompte, int? DerNumFolEdi, int? DerNumFolSai, DateTime? TDaAniLivBov, DateTime? TDaDerEdiLivBov, bool CodEdiRecap, string TypeRecap, DateTime? TDaAniListe, DateTime? TDaDerEdiListe, string IndMarq, string LambX, string LambY, string LambRef, string TypExp, string GrpV, string MdpNet, bool BovPens, string CodeINSEE, bool GrBovins, bool GrOvins, bool GrCaprins, bool GrPorcins, bool GrVolailleLapin, bool GrPisciculture, bool GrApiculture, bool GrEquins, bool AdhHCP, string Categorie, DateTime? TDContratDet, bool HabilR2, string Electro, DateTime? TDContratCPB, string FabR2, string FabN98, DateTime? TDElectro, string Adresse, string Adresse2, string Cpostal, string Commune, string Tel1, string Fax);

}
