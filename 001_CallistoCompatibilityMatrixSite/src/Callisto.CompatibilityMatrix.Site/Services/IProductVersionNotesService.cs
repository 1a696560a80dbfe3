/*
 * Contract for the notes of one product version, addressed by product ID and version ID. Create
 * returns a summary model, Update returns a details model, and Get, Update and Delete take the
 * notes entry's own integer ID.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNotes;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionNotesService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionNotesID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionNotesID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionNotesID);
}
