/*
 * Maps one loosely typed record, read through dynamic member access, onto a read-only entity keyed
 * by a country code and a herd number. The private constructor hands the record to the inherited
 * LoadFromDb. PopulateFromDb overrides a base member: it copies the record's columns into the
 * properties and returns the composite PaysCheptelId. Every property has a private setter, so
 * after construction values change only through code in this class. Column names on the record
 * differ from property names, and PopulateFromDb is where each column is tied to its property.
 */
using GallaTor.Domain.Entities;

using Lordaren.Belterex.StrongIds;

namespace Lordaren.Belterex.Entities;

public sealed class InfoCheptel : Entity<PaysCheptelId, InfoCheptel>, ICheptelInfo
{
    /// <summary>
    /// Only code inside this class can call the private constructor. No property is assigned here
    /// directly; the raw record goes untouched to the base type's LoadFromDb.
    /// </summary>
    private InfoCheptel(dynamic model)
    {
        LoadFromDb(model);
    }

    /// <summary>
    /// Boolean flags like these are filled by explicit bool casts on dynamic values. Each matching
    /// column must therefore hold a non-null boolean. A null or a value of another type raises a
    /// RuntimeBinderException at the cast rather than becoming false.
    /// </summary>
    public bool EstAdherantCcbv { get; private set; }
    public bool EstAdherantFiliation { get; private set; }
    public bool EstAdherantCia { get; private set; }
    public bool EstAdherantGds { get; private set; }
    public bool EstAtelierEngraisseur { get; private set; }
    public bool EstProducteurCommercial { get; private set; }
    public bool EstProducteurEmbouche { get; private set; }
    public bool GenisseViande { get; private set; }
    public bool GenisseLaitiere { get; private set; }
    public bool EstProducteurReproducteurs { get; private set; }
    public bool EstNaisseurEngraisseur { get; private set; }
    public bool VacheLaitiere { get; private set; }
    public bool VeauSousMere { get; private set; }
    public bool VeauSevre { get; private set; }
    public string? Upra1 { get; private set; }
    public bool ResponsableIdentification { get; private set; }
    public bool CaprinLait { get; private set; }
    public bool CaprinViande { get; private set; }
    public bool Chevaux { get; private set; }
    public bool AvicultureCuniculture { get; private set; }
    public bool Apiculture { get; private set; }
    public bool Pisciculture { get; private set; }
    /// <summary>
    /// DateCessation is nullable while DateCreation is not. In PopulateFromDb the first accepts a
    /// null column, but the second is cast to DateTime, so a record with no creation date makes the
    /// mapping throw.
    /// </summary>
    public DateTime? DateCessation { get; private set; }
    public DateTime DateCreation { get; private set; }
    public bool EstFlaguePasseport { get; private set; }
    public bool EstHabiliteN98 { get; private set; }
    public bool EstAdherantCL { get; private set; }
    public int? NumeroCompostage { get; private set; }
    public bool OvinLait { get; private set; }
    public bool OvinViande { get; private set; }
    public bool EstPorcinEngraisseur { get; private set; }
    public bool EstPorcinNaisseurEngraisseur { get; private set; }
    public bool EstPorcinNaisseur { get; private set; }
    public bool VeauBoucherie { get; private set; }
    public bool NaisseurBroutards { get; private set; }
    public string? NumeroVeterinaire { get; private set; }
    /// <summary>
    /// Although declared non-nullable, string properties such as this one are assigned straight
    /// from dynamic members. A dynamic-to-string conversion passes null through, so they hold null
    /// whenever the column does; the annotation is not checked at runtime.
    /// </summary>
    public string CodeAgentHabituel { get; private set; }
    public string AgentVisite { get; private set; }
    public string Clerib { get; private set; }
    public string? CodeBanque { get; private set; }
    public string? CodeGuichet { get; private set; }
    public string? NumeroCompte { get; private set; }
    public int? DernierNumeroFolioEdite { get; private set; }
    public int? DernierNumeroFolioSaisi { get; private set; }
    public DateTime? DateAnniversaireLivreBovins { get; private set; }
    public DateTime? DateDerniereEditionLivreBovins { get; private set; }
    public bool EditerRecapitulatifFiscal { get; private set; }
    public string TypeRecapitulatifFiscal { get; private set; }
    public DateTime? DateAnniversaireListeBovins { get; private set; }
    public DateTime? DateDerniereEditionListeBovins { get; private set; }
    public string IndicatifMarquagePorcin { get; private set; }
    public string? CoordoneesLambertX { get; private set; }
    public string? CoordoneesLambertY { get; private set; }
    public string? CoordoneesLambertReference { get; private set; }
    public string TypeExploitation { get; private set; }
    public string GroupementViande { get; private set; }
    public string? MdpInternet { get; private set; }
    public bool BovinPension { get; private set; }
    public string CodeINSEE { get; private set; }
    public bool EstActifBovins { get; private set; }
    public bool EstActifOvins { get; private set; }
    public bool EstActifCaprins { get; private set; }
    public bool EstActifPorcins { get; private set; }
    public bool EstActifVolailleLapin { get; private set; }
    public bool EstActifPisciculture { get; private set; }
    public bool EstActifApiculture { get; private set; }
    public bool EstActifEquins { get; private set; }
    public bool EstAdherantHcp { get; private set; }
    public string Categorie { get; private set; }
    public DateTime? DateSignatureEngagementDetenteur { get; private set; }
    public bool EstHabiliteR2 { get; private set; }
    public string? TypeBoucleElectroniqueBovine { get; private set; }
    public DateTime? DateSignatureContratCpb { get; private set; }
    public string? FabricantR2 { get; private set; }
    public string? FabricantN98 { get; private set; }
    public DateTime? DateSignatureElectronique { get; private set; }
    public string? SiteAdresse { get; private set; }
    public string? SiteAdresse2 { get; private set; }
    public string? SiteCodePostal { get; private set; }
    public string? SiteCommune { get; private set; }
    public string? SiteTelephone1 { get; private set; }
    public string? SiteFax { get; private set; }

    /// <summary>
    /// Reads the two key columns into locals first, then copies the remaining columns onto their
    /// properties one assignment at a time, and builds the key only at the end. The assignments run
    /// in sequence, so a conversion that fails partway leaves the earlier properties set and the
    /// later ones at their defaults, and no key is returned. For example, CpCheptel "FR" with
    /// Cheptel "123" yields PaysCheptelId("FR", "123").
    /// </summary>
    protected override PaysCheptelId PopulateFromDb(dynamic poco, string typeName)
    {
        // Implicit conversion to string lets a null column through. If either key column is null,
        // the key is built with a null part, and only PaysCheptelId's own constructor decides
        // whether that is accepted.
        string codePays = poco.CpCheptel;
        string numeroCheptel = poco.Cheptel;
        EstAdherantCcbv = (bool)poco.AdhCCBV;
        EstAdherantFiliation = (bool)poco.AdhFil;
        EstAdherantCia = (bool)poco.AdhCIA;
        EstAdherantGds = (bool)poco.AdhGDS;
        EstAtelierEngraisseur = (bool)poco.AtelEngr;
        EstProducteurCommercial = (bool)poco.ProdComm;
        EstProducteurEmbouche = (bool)poco.ProdEmb;
        GenisseViande = (bool)poco.GenVia;
        GenisseLaitiere = (bool)poco.GenLai;
        EstProducteurReproducteurs = (bool)poco.ProdRepro;
        EstNaisseurEngraisseur = (bool)poco.NaisEngr;
        VacheLaitiere = (bool)poco.VacLai;
        VeauSousMere = (bool)poco.VeauSSMer;
        VeauSevre = (bool)poco.VeauSev;
        Upra1 = poco.Upra1;
        ResponsableIdentification = (bool)poco.RespIden;
        CaprinLait = (bool)poco.CaprinLai;
        CaprinViande = (bool)poco.CaprinVia;
        Chevaux = (bool)poco.Chevaux;
        AvicultureCuniculture = (bool)poco.AviCuni;
        Apiculture = (bool)poco.Apicult;
        Pisciculture = (bool)poco.Piscicult;
        // The nullable cast maps a null TDFin to a null DateCessation. The non-nullable cast on
        // the next line throws instead when TDCrea is null.
        DateCessation = (DateTime?)poco.TDFin;
        DateCreation = (DateTime)poco.TDCrea;
        EstFlaguePasseport = (bool)poco.FlagDAB;
        // This is the only bool assignment without an explicit cast. The runtime binder then tries
        // only implicit conversions to bool, so a null or non-boolean Habilit still fails here, as
        // it would on the cast lines.
        EstHabiliteN98 = poco.Habilit;
        EstAdherantCL = (bool)poco.AdhCL;
        // Nullable int casts turn a null column into null rather than zero. The same holds for
        // both folio numbers read further down.
        NumeroCompostage = (int?)poco.NumComp;
        OvinLait = (bool)poco.OvinLai;
        OvinViande = (bool)poco.OvinVia;
        EstPorcinEngraisseur = (bool)poco.PorcEngr;
        EstPorcinNaisseurEngraisseur = (bool)poco.PorcNaisEng;
        EstPorcinNaisseur = (bool)poco.PorcNais;
        VeauBoucherie = (bool)poco.VeauBouc;
        NaisseurBroutards = (bool)poco.NaisBrout;
        NumeroVeterinaire = poco.NumVeto;
        CodeAgentHabituel = poco.Agenthabit;
        AgentVisite = poco.AgentVisite;
        Clerib = poco.Clerib;
        CodeBanque = poco.Banque;
        CodeGuichet = poco.Guichet;
        NumeroCompte = poco.NoCompte;
        DernierNumeroFolioEdite = (int?)poco.DerNumFolEdi;
        DernierNumeroFolioSaisi = (int?)poco.DerNumFolSai;
        DateAnniversaireLivreBovins = (DateTime?)poco.TDaAniLivBov;
        DateDerniereEditionLivreBovins = (DateTime?)poco.TDaDerEdiLivBov;
        EditerRecapitulatifFiscal = (bool)poco.CodEdiRecap;
        // Values for string properties are taken as stored, with no trimming or validation, so any
        // padding or casing in the record carries over unchanged.
        TypeRecapitulatifFiscal = poco.TypeRecap;
        DateAnniversaireListeBovins = (DateTime?)poco.TDaAniListe;
        DateDerniereEditionListeBovins = (DateTime?)poco.TDaDerEdiListe;
        IndicatifMarquagePorcin = poco.IndMarq;
        CoordoneesLambertX = poco.LambX;
        CoordoneesLambertY = poco.LambY;
        CoordoneesLambertReference = poco.LambRef;
        TypeExploitation = poco.TypExp;
        GroupementViande = poco.GrpV;
        MdpInternet = poco.MdpNet;
        BovinPension = (bool)poco.BovPens;
        CodeINSEE = poco.CodeINSEE;
        EstActifBovins = (bool)poco.GrBovins;
        EstActifOvins = (bool)poco.GrOvins;
        EstActifCaprins = (bool)poco.GrCaprins;
        EstActifPorcins = (bool)poco.GrPorcins;
        EstActifVolailleLapin = (bool)poco.GrVolailleLapin;
        EstActifPisciculture = (bool)poco.GrPisciculture;
        EstActifApiculture = (bool)poco.GrApiculture;
        EstActifEquins = (bool)poco.GrEquins;
        EstAdherantHcp = (bool)poco.AdhHCP;
        Categorie = poco.Categorie;
        DateSignatureEngagementDetenteur = (DateTime?)poco.TDContratDet;
        EstHabiliteR2 = (bool)poco.HabilR2;
        // Lines like this one assign without a cast into string properties. A non-string value in
        // the column makes the implicit dynamic conversion throw rather than being turned into
        // text.
        TypeBoucleElectroniqueBovine = poco.Electro;
        DateSignatureContratCpb = (DateTime?)poco.TDContratCPB;
        FabricantR2 = poco.FabR2;
        FabricantN98 = poco.FabN98;
        DateSignatureElectronique = (DateTime?)poco.TDElectro;
        SiteAdresse = poco.Adresse;
        SiteAdresse2 = poco.Adresse2;
        SiteCodePostal = poco.Cpostal;
        SiteCommune = poco.Commune;
        SiteTelephone1 = poco.Tel1;
        SiteFax = poco.Fax;
        // The key is built last, from values captured before any other column was read. The
        // returned identifier is what this override gives back to its base type.
        return new PaysCheptelId(codePays, numeroCheptel);
    }
}
