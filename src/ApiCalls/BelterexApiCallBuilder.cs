using GallaTor.Net.Http;

namespace Lordaren.Belterex.ApiCalls;

public sealed class BelterexApiCallBuilder : BaseApiCallBuilder
{
    /// <summary>
    /// Children are built from BaseRoute after the base constructor has appended "/belterex", so
    /// their routes nest under it.
    /// </summary>
    public BelterexApiCallBuilder(string baseRoute) : base($"{baseRoute}/belterex")
    {
        Cheptels = new(BaseRoute);
        AdressesCourrier = new(BaseRoute);
    }

    public CheptelApiCallBuilder Cheptels { get; init; }
    public AdresseCourrierApiCallBuilder AdressesCourrier { get; init; }
}
