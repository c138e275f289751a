/*
 * Query message that carries one TiersCheptelId and declares CheptelResponse as its result type.
 */
using Lordaren.Belterex.DTOs;
using Lordaren.Belterex.StrongIds;
using GallaTor.Messaging.Abstractions;
namespace Lordaren.Belterex.Messaging.Cheptels;
public sealed record GetCheptelByIdQuery(TiersCheptelId CheptelId) : IAppQuery<CheptelResponse>;
