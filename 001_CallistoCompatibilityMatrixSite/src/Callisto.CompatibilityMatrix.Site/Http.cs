/*
 * Returns the factory's HttpClient registered under HttpClientNames.Default for API calls.
 */
using Callisto.CompatibilityMatrix.Site.Services.Api;

namespace Callisto.CompatibilityMatrix.Site;

public static class Http
{
    public static HttpClient CreateApiClient(IHttpClientFactory httpClientFactory) =>
        httpClientFactory.CreateClient(HttpClientNames.Default);
}
