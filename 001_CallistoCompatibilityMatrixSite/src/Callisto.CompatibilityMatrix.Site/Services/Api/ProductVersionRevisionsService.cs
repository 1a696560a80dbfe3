/*
 * Binds the product version part client to the revisions segment with int keys. For example,
 * revision 9 of product 3, version 7 is products/3/versions/7/revisions/9.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRevision;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionRevisionsService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionRevisionsService
{
    public ProductVersionRevisionsService(HttpClient http)
        : base(http, "revisions")
    {
    }
}
