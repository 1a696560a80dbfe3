/*
 * Binds ConfigService to the application publishing product DTOs with an int key; for example,
 * Get(5) sends GET config/application-publishing-products/5.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.ApplicationPublishingProduct;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ApplicationPublishingProductsService : ConfigService<int, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IApplicationPublishingProductsService
{
    public ApplicationPublishingProductsService(HttpClient http)
        : base(http, "config/application-publishing-products")
    {
    }
}
