// Stand-in for the GallaTor framework's messaging interfaces, which no registry serves.
using GallaTor.Domain.Primitives;

namespace GallaTor.Messaging.Abstractions;

public interface IAppQuery<TResponse>;

public interface IAppQueryHandler<TQuery, TResponse> where TQuery : IAppQuery<TResponse>
{
    Task<Result<TResponse>> Handle(TQuery query, CancellationToken cancellationToken);
}
