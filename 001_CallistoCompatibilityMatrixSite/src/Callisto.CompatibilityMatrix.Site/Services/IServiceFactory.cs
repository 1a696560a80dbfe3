/*
 * Abstraction that hands out each site service through its own Create method, so consumers can
 * depend on one injected factory and obtain services on demand. The interface holds no state and
 * fixes no call order; whether a call returns a fresh or a shared instance is left to the
 * implementation. The methods fall into groups by the service they produce: shared reference data,
 * products and their tools, services scoped to a product version, reports, and user security.
 */
namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IServiceFactory
{
    /// <summary>
    /// Services for shared reference data start here and continue through CreateToolGroupsService,
    /// before the product services.
    /// </summary>
    IApplicationPublishingProductsService CreateApplicationPublishingProductsService();

    IDbmsesService CreateDbmsesService();

    IDependenciesService CreateDependenciesService();

    IIntegratedProductsService CreateIntegratedProductsService();

    ILicensesService CreateLicensesService();

    ILifecyclePoliciesService CreateLifecyclePoliciesService();

    IMobileBESLicensesService CreateMobileBESLicensesService();

    IMobileBrowsersService CreateMobileBrowsersService();

    IMobileDevicesService CreateMobileDevicesService();

    IMobileNetworksService CreateMobileNetworksService();

    IMobileOperatingSystemsService CreateMobileOperatingSystemsService();

    IMobileRequirementsService CreateMobileRequirementsService();

    IMobileWhitelistDevicesService CreateMobileWhitelistDevicesService();

    INetworksService CreateNetworksService();

    IOperatingSystemsService CreateOperatingSystemsService();

    IOptionalProductsService CreateOptionalProductsService();

    IVirtualizationsService CreateVirtualizationsService();

    IProductTypesService CreateProductTypesService();

    IToolGroupProductsService CreateToolGroupProductsService();

    IToolGroupsService CreateToolGroupsService();

    /// <summary>
    /// Product services; IProductsService addresses products by a single ID, unlike the
    /// version-scoped services below.
    /// </summary>
    IProductsService CreateProductsService();

    IProductToolsService CreateProductToolsService();

    /// <summary>
    /// From here through CreateProductVersionVirtualizationsService, the returned services hang off
    /// a product version, and most of the shown methods take both a product ID and a version ID.
    /// </summary>
    IProductVersionToolVersionsService CreateProductVersionToolVersionsService();

    IProductVersionDependenciesService CreateProductVersionDependenciesService();

    IProductVersionEnterpriseAncillaryServerDbmsesService CreateProductVersionEnterpriseAncillaryServerDbmsesService();

    IProductVersionEnterpriseAncillaryServerOperatingSystemsService CreateProductVersionEnterpriseAncillaryServerOperatingSystemsService();

    IProductVersionEnterpriseClientDbmsesService CreateProductVersionEnterpriseClientDbmsesService();

    IProductVersionEnterpriseClientOperatingSystemsService CreateProductVersionEnterpriseClientOperatingSystemsService();

    IProductVersionEnterpriseDatabaseServerDbmsesService CreateProductVersionEnterpriseDatabaseServerDbmsesService();

    IProductVersionEnterpriseDatabaseServerOperatingSystemsService CreateProductVersionEnterpriseDatabaseServerOperatingSystemsService();

    IProductVersionIntegratedProductsService CreateProductVersionIntegratedProductsService();

    IProductVersionLicensesService CreateProductVersionLicensesService();

    IProductVersionLifecyclePoliciesService CreateProductVersionLifecyclePoliciesService();

    IProductVersionMobileBESLicensesService CreateProductVersionMobileBESLicensesService();

    IProductVersionMobileBrowsersService CreateProductVersionMobileBrowsersService();

    IProductVersionMobileNetworksService CreateProductVersionMobileNetworksService();

    IProductVersionMobileOfflineNetworkNotesService CreateProductVersionMobileOfflineNetworkNotesService();

    IProductVersionMobileOperatingSystemsService CreateProductVersionMobileOperatingSystemsService();

    IProductVersionMobileRequirementsService CreateProductVersionMobileRequirementsService();

    IProductVersionMobileWhitelistDevicesService CreateProductVersionMobileWhitelistDevicesService();

    IProductVersionNetworksService CreateProductVersionNetworksService();

    IProductVersionNotesService CreateProductVersionNotesService();

    IProductVersionOptionalProductsService CreateProductVersionOptionalProductsService();

    /// <summary>
    /// The three remote client technology services share one shape: Get, List, Create, Update and
    /// Delete, all nested under product and version IDs.
    /// </summary>
    IProductVersionRemoteClientTechnologyApplicationPublishingProductsService CreateProductVersionRemoteClientTechnologyApplicationPublishingProductsService();

    IProductVersionRemoteClientTechnologyDbmsesService CreateProductVersionRemoteClientTechnologyDbmsesService();

    IProductVersionRemoteClientTechnologyOperatingSystemsService CreateProductVersionRemoteClientTechnologyOperatingSystemsService();

    IProductVersionRevisionsService CreateProductVersionRevisionsService();

    /// <summary>
    /// IProductVersionsService sits among these, but its List and Summaries need only the product
    /// ID.
    /// </summary>
    IProductVersionsService CreateProductVersionsService();

    IProductVersionVirtualizationsService CreateProductVersionVirtualizationsService();

    /// <summary>
    /// The reports service exposes only queries, returning response objects for a version ID or for
    /// a dependencies request.
    /// </summary>
    IReportsService CreateReportsService();

    /// <summary>
    /// Security services cover users, their roles and their product assignments; the latter two are
    /// keyed by user ID.
    /// </summary>
    IUsersService CreateUsersService();

    IUserRolesService CreateUserRolesService();

    IUserProductsService CreateUserProductsService();
}
