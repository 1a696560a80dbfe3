/*
 * Binds the product version part client to the notes segment with int keys. Create and Update use
 * separate models, and all calls are inherited.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNotes;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionNotesService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionNotesService
{
    public ProductVersionNotesService(HttpClient http)
        : base(http, "notes")
    {
    }
}
