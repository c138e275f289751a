/*
 * Identifies a herd as a TiersId whose typology is always Chel. It adds a country-code view and a
 * printable label, and puts typed equality operators over the base class's equality.
 */
using Lordaren.Core;
using Lordaren.Core.StrongIds;

namespace Lordaren.Belterex.StrongIds;

public sealed class TiersCheptelId : TiersId, IEquatable<TiersCheptelId>
{
    public TiersCheptelId(ITiersId tiersId) : base(tiersId) {}

    /// <summary>
    /// Leaves the Octagri code and holder number empty and sets the start date to
    /// DateTime.MinValue.
    /// </summary>
    public TiersCheptelId(string paysCheptel, string numeroCheptel) : this(paysCheptel, numeroCheptel, string.Empty, string.Empty, default) {}

    public TiersCheptelId(string paysCheptel, string numeroCheptel, string codeOctagri, string numeroDetenteur, DateTime dtDebActivite) :
        base(paysCheptel, numeroCheptel, TypologieTiers.Chel, codeOctagri, numeroDetenteur, dtDebActivite) {}

    public string CodePays => EnteteNumero;
	
    public bool IsCheptelServiceElevage => CodePays == "FR" & NumeroSansEntete == "67447999";

    /// <summary>
    /// Trim drops the stray space when a part is empty, so country "FR" with an empty number gives
    /// "FR".
    /// </summary>
    public string LibelleNumeroCheptel => (CodePays + " " + NumeroSansEntete).Trim();

    public static bool operator ==(TiersCheptelId obj1, TiersCheptelId obj2)
    {
        // Compares references first, then casts to object so the null tests do not call this
        // operator again.
        if ((object)obj1 == (object)obj2) return true;
        if ((object)obj1 == null)        return false;
        if ((object)obj2 == null)        return false;

        return obj1.Equals(obj2);
    }

    public static bool operator !=(TiersCheptelId obj1, TiersCheptelId obj2) => !(obj1 == obj2);
    
    public bool Equals(TiersCheptelId other)     => other != null && base.Equals(other);
    public override bool Equals(object obj)      => Equals(obj as TiersCheptelId);
    public override int GetHashCode()            => base.GetHashCode();
    public override string ToString()            => LibelleNumeroCheptel;
}
