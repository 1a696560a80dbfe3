/*
 * Binds the shared configuration client to the config/optional-products route with int keys. All
 * of its calls come from ConfigService.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.OptionalProduct;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class OptionalProductsService : ConfigService<int, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IOptionalProductsService
{
    public OptionalProductsService(HttpClient http)
        : base(http, "config/optional-products")
    {
    }
}
