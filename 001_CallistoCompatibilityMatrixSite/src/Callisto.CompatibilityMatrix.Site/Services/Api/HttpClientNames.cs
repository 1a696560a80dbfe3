/*
 * Names the default client once, as a constant every caller can share.
 */
namespace Callisto.CompatibilityMatrix.Site.Services.Api;

public static class HttpClientNames
{
    public const string Default = "Default";
}
