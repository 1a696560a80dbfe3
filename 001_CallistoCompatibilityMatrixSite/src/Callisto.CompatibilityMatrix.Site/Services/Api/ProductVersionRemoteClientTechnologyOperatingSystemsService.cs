/*
 * Binds the product version part client to the remote-client-technology-operating-systems segment
 * with int keys. For example, product 3, version 7 lists from
 * products/3/versions/7/remote-client-technology-operating-systems.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionRemoteClientTechnologyOperatingSystemsService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionRemoteClientTechnologyOperatingSystemsService
{
    public ProductVersionRemoteClientTechnologyOperatingSystemsService(HttpClient http)
        : base(http, "remote-client-technology-operating-systems")
    {
    }
}
