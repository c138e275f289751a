// Stand-in for the GallaTor framework's API call builders, which no registry serves: only the
// members that Lordaren.Belterex calls, and what a sender reads of a call.
namespace GallaTor.Net.Http;

public abstract class BaseApiCallBuilder(string route)
{
    public string BaseRoute { get; } = route;
}

public abstract class BaseApiCallBuilder<T>(string route) : BaseApiCallBuilder(route)
{
    protected ResponseApiCall<T> NewResponseCall(HttpMethod method, int version) => new(method, version, BaseRoute);
}

/// <summary>
/// An HTTP call whose answer is read as T.
/// </summary>
public sealed class ResponseApiCall<T>(HttpMethod method, int version, string route)
{
    public HttpMethod Method { get; } = method;
    public int Version { get; } = version;
    public string Route { get; private set; } = route;

    public void AddPath(string segment) => Route += "/" + Uri.EscapeDataString(segment);
}
