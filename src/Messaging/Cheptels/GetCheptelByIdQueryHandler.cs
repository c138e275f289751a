using Lordaren.Belterex.DTOs;
using Lordaren.Belterex.Errors;
using Lordaren.Belterex.Repositories;
using GallaTor.Domain.Primitives;
using GallaTor.Mapping;
using GallaTor.Messaging.Abstractions;
namespace Lordaren.Belterex.Messaging.Cheptels;
/// <summary>
/// The herd mapped to its response, or the herd's NotFound error when the repository has none.
/// </summary>
public sealed class GetCheptelByIdQueryHandler(ICheptelsRepository cheptelsRepository, Mapper mapper) : IAppQueryHandler<GetCheptelByIdQuery, CheptelResponse>
{
    public async Task<Result<CheptelResponse>> Handle(GetCheptelByIdQuery query, CancellationToken cancellationToken)
        => await cheptelsRepository.GetByIdAsync(query.CheptelId, cancellationToken) is { } cheptel
            ? mapper.Map<CheptelResponse>(cheptel)!
            : BelterexErrors.Cheptel.NotFound(query.CheptelId);
}
