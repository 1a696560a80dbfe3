/*
 * Contract for top-level products addressed by a single ID; List returns an ICollection, while
 * Summaries returns a plain IEnumerable of SummaryModel.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.Product;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductsService
{
    Task<DetailsModel> Get(int id);

    Task<ICollection<SummaryModel>> List();

    Task<IEnumerable<SummaryModel>> Summaries();

    Task<SummaryModel> Create(CreateModel model);

    Task<DetailsModel> Update(int id, UpdateModel model);

    Task Delete(int id);
}
