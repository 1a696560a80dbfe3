/*
 * Binds the shared configuration client to the config/product-types route with int keys. All of
 * its calls come from ConfigService.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.ProductType;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductTypesService : ConfigService<int, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IProductTypesService
{
    public ProductTypesService(HttpClient http)
        : base(http, "config/product-types")
    {
    }
}
