/*
 * Reads and bulk-updates a user's tool group products, returning DetailsModel rows from Update.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroupProduct;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IToolGroupProductsService
{
    Task<ICollection<ConfigureModel>> List(int userID);

    Task<IEnumerable<DetailsModel>> Update(int userID, IEnumerable<UpdateModel> dtos);
}
