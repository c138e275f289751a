// Stand-in for Lordaren.Core's DTOs, which no registry serves; TiersResponse is only named as a type
// argument.
namespace Lordaren.Core.DTOs;

public sealed record TiersResponse;
