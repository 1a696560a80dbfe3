/*
 * Reads and replaces one user's product entries under users/{userID}/products. Update sends the
 * whole set in one PUT and returns the stored details.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Security.UserProduct;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class UserProductsService : ApiService, IUserProductsService
{
    public UserProductsService(HttpClient http)
        : base(http)
    {
    }

    public Task<ICollection<ConfigureModel>> List(int userID) => Get<ICollection<ConfigureModel>>($"users/{userID}/products");

    public Task<IEnumerable<DetailsModel>> Update(int userID, IEnumerable<UpsertModel> dtos) => Put<IEnumerable<DetailsModel>>($"users/{userID}/products", dtos);
}
