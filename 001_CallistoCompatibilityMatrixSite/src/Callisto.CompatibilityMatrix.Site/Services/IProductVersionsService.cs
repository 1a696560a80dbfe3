/*
 * Contract for the versions under one product, with each call taking the parent product ID. List
 * and Summaries share a signature and return type, and Clone takes an existing version's IDs and
 * returns a SummaryModel.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionsService
{
    Task<DetailsModel> Get(int productID, int productVersionID);

    Task<IEnumerable<SummaryModel>> List(int productID);

    Task<IEnumerable<SummaryModel>> Summaries(int productID);

    Task<SummaryModel> Create(int productID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, UpdateModel model);

    Task Delete(int productID, int productVersionID);

    Task<SummaryModel> Clone(int productID, int productVersionID);
}
