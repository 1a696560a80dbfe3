/*
 * Report queries; Version needs only a version ID, with no parent product ID.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Reports;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IReportsService
{
    Task<VersionResponse> Version(int productVersionID);

    Task<DependenciesResponse> Dependencies(DependenciesRequest request);
}
