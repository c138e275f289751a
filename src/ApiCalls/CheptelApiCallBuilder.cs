/*
 * Builds GET calls that return TiersResponse under the base route plus "/cheptels": GetAll adds no
 * path segment, and GetById adds the NumeroCheptel part of the id.
 */
using System.Net.Http;
using Lordaren.Belterex.StrongIds;
using Lordaren.Core.DTOs;
using GallaTor.Net.Http;

namespace Lordaren.Belterex.ApiCalls;

public sealed class CheptelApiCallBuilder(string baseRoute) : BaseApiCallBuilder<TiersResponse>($"{baseRoute}/cheptels")
{
    public ResponseApiCall<TiersResponse> GetAll() => NewResponseCall(HttpMethod.Get, 1);
    public ResponseApiCall<TiersResponse> GetById(PaysCheptelId paysCheptelId)
    {
        var call = NewResponseCall(HttpMethod.Get, 1);
        call.AddPath(paysCheptelId.NumeroCheptel);
        return call;
    }
}
