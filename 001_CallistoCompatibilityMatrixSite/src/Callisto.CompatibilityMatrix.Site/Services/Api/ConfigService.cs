/*
 * Builds every call from one route: List and Create use it as is, while Get and Update append the
 * key, so Update(3, r) sends PUT {route}/3.
 */
namespace Callisto.CompatibilityMatrix.Site.Services.Api;

/// <summary>The calls every configuration list shares: config/{kebab-plural}[/{id}].</summary>
internal abstract class ConfigService<TKey, TGetResponse, TListResponse, TCreateRequest, TCreateResponse, TUpdateRequest> : ApiService
{
    private readonly string route;

    protected ConfigService(HttpClient http, string route)
        : base(http)
    {
        this.route = route;
    }

    public Task<TGetResponse> Get(TKey id) => Get<TGetResponse>($"{route}/{id}");

    public Task<TListResponse> List() => Get<TListResponse>(route);

    public Task<TCreateResponse> Create(TCreateRequest request) => Post<TCreateResponse>(route, request);

    /// <summary>
    /// Uses the untyped Put, so only the status is checked and no response body is read.
    /// </summary>
    public Task Update(TKey id, TUpdateRequest request) => Put($"{route}/{id}", request);
}
