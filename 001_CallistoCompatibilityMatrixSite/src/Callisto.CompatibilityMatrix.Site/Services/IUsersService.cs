/*
 * Contract for user accounts addressed by an integer ID; Create returns a summary, while Update
 * returns full details.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Security.User;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IUsersService
{
    Task<DetailsModel> Get(int id);

    Task<ICollection<SummaryModel>> List();

    Task<SummaryModel> Create(CreateModel model);

    Task<DetailsModel> Update(int id, UpdateModel model);

    Task Delete(int id);
}
