namespace Lordaren.Belterex.Entities;

/// <summary>
/// Permet de déterminer les informations sur la composition d'un cheptel.
/// </summary>
public interface ICheptelInfo
{
    /// <summary>
    /// Activity flags are independent per species, so a herd can be active for several at once, or
    /// for none.
    /// </summary>
    bool EstActifBovins { get; }
    bool EstActifOvins { get; }
    bool EstActifCaprins { get; }
    bool EstActifPorcins { get; }
    bool EstActifVolailleLapin { get; }
    bool EstActifPisciculture { get; }
    bool EstActifApiculture { get; }
    bool EstActifEquins { get; }
    /// <summary>
    /// Nullable: a herd may have no category.
    /// </summary>
    string? Categorie { get; }
    bool EstFlaguePasseport { get; }
}
