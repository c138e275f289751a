/*
 * Builds GET calls for a cheptel's mailing address under the base route plus "/adrcour", adding
 * only the NumeroCheptel part of the id to the path.
 */
using System.Net.Http;
using Lordaren.Belterex.DTOs;
using GallaTor.Net.Http;

namespace Lordaren.Belterex.ApiCalls;

public sealed class AdresseCourrierApiCallBuilder(string baseRoute) : BaseApiCallBuilder<AdresseCourrierResponse>($"{baseRoute}/adrcour")
{
    public ResponseApiCall<AdresseCourrierResponse> GetById(StrongIds.PaysCheptelId paysCheptelId)
    {
        var call = NewResponseCall(HttpMethod.Get, 1);
        call.AddPath(paysCheptelId.NumeroCheptel);
        return call;
    }
}
