/*
 * Base class for the site's API clients. Each verb helper sends a request through the shared
 * HttpClient and checks the status in EnsureSuccess; typed calls then read the JSON body into T.
 * Failures surface as exceptions rather than as return values.
 */
using System.Net;
using System.Net.Http.Json;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal abstract class ApiService
{
    private readonly HttpClient http;

    protected ApiService(HttpClient http)
    {
        this.http = http ?? throw new ArgumentNullException(nameof(http));
    }

    protected async Task<T> Get<T>(string uri) => await Read<T>(await http.GetAsync(uri));

    protected async Task<T> Post<T>(string uri, object body) => await Read<T>(await http.PostAsJsonAsync(uri, body));

    protected async Task<T> Put<T>(string uri, object body) => await Read<T>(await http.PutAsJsonAsync(uri, body));

    protected async Task Put(string uri, object body) => await EnsureSuccess(await http.PutAsJsonAsync(uri, body));

    protected async Task Delete(string uri) => await EnsureSuccess(await http.DeleteAsync(uri));

    private static async Task<T> Read<T>(HttpResponseMessage response)
    {
        await EnsureSuccess(response);
        return await response.Content.ReadFromJsonAsync<T>();
    }

    private static async Task EnsureSuccess(HttpResponseMessage response)
    {
        // Checked first, so a 403 becomes ServiceAccessDeniedException instead of the generic
        // HttpRequestException below.
        if (response.StatusCode == HttpStatusCode.Forbidden)
            throw new ServiceAccessDeniedException();

        if (!response.IsSuccessStatusCode)
        {
            var message = await response.Content.ReadAsStringAsync();
            // Prefers the response body as the message and falls back to the reason phrase when
            // the body is blank; the status code travels with the exception.
            throw new HttpRequestException(string.IsNullOrWhiteSpace(message) ? response.ReasonPhrase : message, null, response.StatusCode);
        }
    }
}
