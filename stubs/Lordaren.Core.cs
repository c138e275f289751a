// Stand-in for Lordaren.Core, which no registry serves: only the members that Lordaren.Belterex calls.
namespace Lordaren.Core;

public enum TypologieTiers
{
    Chel
}
