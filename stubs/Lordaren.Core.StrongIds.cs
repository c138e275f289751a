// Stand-in for Lordaren.Core's strong ids, which no registry serves: only the members that
// Lordaren.Belterex calls.
namespace Lordaren.Core.StrongIds;

public interface ITiersId
{
    string EnteteNumero { get; }
    string NumeroSansEntete { get; }
    TypologieTiers Typologie { get; }
    string CodeOctagri { get; }
    string NumeroDetenteur { get; }
    DateTime DateDebutActivite { get; }
}

/// <summary>
/// A third party's id: equal to another on typology, EnteteNumero and NumeroSansEntete alone.
/// </summary>
public class TiersId : ITiersId
{
    public TiersId(ITiersId tiersId) : this(tiersId.EnteteNumero, tiersId.NumeroSansEntete, tiersId.Typologie,
        tiersId.CodeOctagri, tiersId.NumeroDetenteur, tiersId.DateDebutActivite) {}

    public TiersId(string enteteNumero, string numeroSansEntete, TypologieTiers typologie, string codeOctagri,
        string numeroDetenteur, DateTime dateDebutActivite)
    {
        EnteteNumero = enteteNumero;
        NumeroSansEntete = numeroSansEntete;
        Typologie = typologie;
        CodeOctagri = codeOctagri;
        NumeroDetenteur = numeroDetenteur;
        DateDebutActivite = dateDebutActivite;
    }

    public string EnteteNumero { get; }
    public string NumeroSansEntete { get; }
    public TypologieTiers Typologie { get; }
    public string CodeOctagri { get; }
    public string NumeroDetenteur { get; }
    public DateTime DateDebutActivite { get; }
    public string Numero => EnteteNumero + NumeroSansEntete;

    public override bool Equals(object? obj)
        => obj is TiersId other && Typologie == other.Typologie && EnteteNumero == other.EnteteNumero
           && NumeroSansEntete == other.NumeroSansEntete;

    public override int GetHashCode() => HashCode.Combine(Typologie, EnteteNumero, NumeroSansEntete);
}
