/*
 * Int-keyed config client for the integrated product DTOs; Create(request) POSTs to
 * config/integrated-products and returns the CreateResponse.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.IntegratedProduct;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class IntegratedProductsService : ConfigService<int, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IIntegratedProductsService
{
    public IntegratedProductsService(HttpClient http)
        : base(http, "config/integrated-products")
    {
    }
}
