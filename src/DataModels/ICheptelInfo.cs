/*
 * Declares a read-only contract of nine boolean getters and one string getter, with no behaviour;
 * implementers supply every value.
 */
namespace Lordaren.Belterex.DataModels;

public interface ICheptelInfo
{
    bool EstActifBovins { get; }
    bool EstActifOvins { get; }
    bool EstActifCaprins { get; }
    bool EstActifPorcins { get; }
    bool EstActifVolailleLapin { get; }
    bool EstActifPisciculture { get; }
    bool EstActifApiculture { get; }
    bool EstActifEquins { get; }
    string Categorie { get; }
    bool EstFlaguePasseport { get; }
}
