/*
 * Client for users, with the collection at users and a single user at users/{id}. Create returns a
 * summary, while Get and Update return full details.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Security.User;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class UsersService : ApiService, IUsersService
{
    public UsersService(HttpClient http)
        : base(http)
    {
    }

    public Task<DetailsModel> Get(int id) => Get<DetailsModel>($"users/{id}");

    public Task<ICollection<SummaryModel>> List() => Get<ICollection<SummaryModel>>("users");

    public Task<SummaryModel> Create(CreateModel model) => Post<SummaryModel>("users", model);

    public Task<DetailsModel> Update(int id, UpdateModel model) => Put<DetailsModel>($"users/{id}", model);

    public Task Delete(int id) => Delete($"users/{id}");
}
