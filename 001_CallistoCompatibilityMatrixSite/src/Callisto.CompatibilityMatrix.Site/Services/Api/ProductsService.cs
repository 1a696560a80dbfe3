/*
 * Client for top-level products, with every route under products and the item ID appended where
 * one is needed.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.Product;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductsService : ApiService, IProductsService
{
    public ProductsService(HttpClient http)
        : base(http)
    {
    }

    public Task<DetailsModel> Get(int id) => Get<DetailsModel>($"products/{id}");

    public Task<ICollection<SummaryModel>> List() => Get<ICollection<SummaryModel>>("products");

    /// <summary>
    /// Awaits List and returns the same collection typed as an IEnumerable, so it still makes only
    /// one request.
    /// </summary>
    public async Task<IEnumerable<SummaryModel>> Summaries() => await List();

    public Task<SummaryModel> Create(CreateModel model) => Post<SummaryModel>("products", model);

    public Task<DetailsModel> Update(int id, UpdateModel model) => Put<DetailsModel>($"products/{id}", model);

    /// <summary>
    /// For example, id 5 sends a delete to products/5.
    /// </summary>
    public Task Delete(int id) => Delete($"products/{id}");
}
