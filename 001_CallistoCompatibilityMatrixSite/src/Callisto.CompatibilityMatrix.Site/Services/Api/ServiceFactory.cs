/*
 * Builds every API client the site uses, one method per client interface. All methods follow the
 * same steps: ask Http.CreateApiClient for an HttpClient from the stored factory, then construct a
 * new concrete service around it. The factory holds no instances, so each call returns a separate
 * service object with its own client. The stored IHttpClientFactory is the only shared state. The
 * constructor rejects null, which guarantees the factory is present before any create method runs.
 */
namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ServiceFactory : IServiceFactory
{
    /// <summary>
    /// The only state here. It is set once in the constructor, never replaced, and read by every
    /// create method.
    /// </summary>
    private readonly IHttpClientFactory httpClientFactory;

    public ServiceFactory(IHttpClientFactory httpClientFactory)
    {
        // Throwing at construction surfaces a missing registration immediately, instead of letting
        // null reach Http.CreateApiClient on the first create call.
        this.httpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
    }

    /// <summary>
    /// Each call builds a new service instance, so callers that want to reuse one must keep it
    /// themselves.
    /// </summary>
    public IApplicationPublishingProductsService CreateApplicationPublishingProductsService() => new ApplicationPublishingProductsService(Http.CreateApiClient(httpClientFactory));

    public IDbmsesService CreateDbmsesService() => new DbmsesService(Http.CreateApiClient(httpClientFactory));

    public IDependenciesService CreateDependenciesService() => new DependenciesService(Http.CreateApiClient(httpClientFactory));

    public IIntegratedProductsService CreateIntegratedProductsService() => new IntegratedProductsService(Http.CreateApiClient(httpClientFactory));

    public ILicensesService CreateLicensesService() => new LicensesService(Http.CreateApiClient(httpClientFactory));

    public ILifecyclePoliciesService CreateLifecyclePoliciesService() => new LifecyclePoliciesService(Http.CreateApiClient(httpClientFactory));

    public IMobileBESLicensesService CreateMobileBESLicensesService() => new MobileBESLicensesService(Http.CreateApiClient(httpClientFactory));

    public IMobileBrowsersService CreateMobileBrowsersService() => new MobileBrowsersService(Http.CreateApiClient(httpClientFactory));

    public IMobileDevicesService CreateMobileDevicesService() => new MobileDevicesService(Http.CreateApiClient(httpClientFactory));

    public IMobileNetworksService CreateMobileNetworksService() => new MobileNetworksService(Http.CreateApiClient(httpClientFactory));

    public IMobileOperatingSystemsService CreateMobileOperatingSystemsService() => new MobileOperatingSystemsService(Http.CreateApiClient(httpClientFactory));

    public IMobileRequirementsService CreateMobileRequirementsService() => new MobileRequirementsService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// Returns the Guid-keyed configuration client bound to config/mobile-whitelist-devices.
    /// </summary>
    public IMobileWhitelistDevicesService CreateMobileWhitelistDevicesService() => new MobileWhitelistDevicesService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// Returns the int-keyed configuration client bound to config/networks.
    /// </summary>
    public INetworksService CreateNetworksService() => new NetworksService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// Returns the int-keyed configuration client bound to config/operating-systems.
    /// </summary>
    public IOperatingSystemsService CreateOperatingSystemsService() => new OperatingSystemsService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// Returns the int-keyed configuration client bound to config/optional-products.
    /// </summary>
    public IOptionalProductsService CreateOptionalProductsService() => new OptionalProductsService(Http.CreateApiClient(httpClientFactory));

    public IVirtualizationsService CreateVirtualizationsService() => new VirtualizationsService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// Returns the int-keyed configuration client bound to config/product-types.
    /// </summary>
    public IProductTypesService CreateProductTypesService() => new ProductTypesService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// The returned client reads and replaces entries under config/tool-group-products/{userID},
    /// with the whole set sent in one PUT.
    /// </summary>
    public IToolGroupProductsService CreateToolGroupProductsService() => new ToolGroupProductsService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// The returned client manages config/tool-groups, including the fixed candidates route.
    /// </summary>
    public IToolGroupsService CreateToolGroupsService() => new ToolGroupsService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// The returned client covers the products collection and single products by ID.
    /// </summary>
    public IProductsService CreateProductsService() => new ProductsService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// The returned client offers only a listing of one product version's tools.
    /// </summary>
    public IProductToolsService CreateProductToolsService() => new ProductToolsService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// The returned client works on tool versions for a given tool product within a product
    /// version, and Update returns strings.
    /// </summary>
    public IProductVersionToolVersionsService CreateProductVersionToolVersionsService() => new ProductVersionToolVersionsService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// From here, most methods return ProductVersionPartService subclasses, which differ only in
    /// route segment, key type and model types. This one uses the dependencies segment with int
    /// keys.
    /// </summary>
    public IProductVersionDependenciesService CreateProductVersionDependenciesService() => new ProductVersionDependenciesService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionEnterpriseAncillaryServerDbmsesService CreateProductVersionEnterpriseAncillaryServerDbmsesService() => new ProductVersionEnterpriseAncillaryServerDbmsesService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionEnterpriseAncillaryServerOperatingSystemsService CreateProductVersionEnterpriseAncillaryServerOperatingSystemsService() => new ProductVersionEnterpriseAncillaryServerOperatingSystemsService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionEnterpriseClientDbmsesService CreateProductVersionEnterpriseClientDbmsesService() => new ProductVersionEnterpriseClientDbmsesService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionEnterpriseClientOperatingSystemsService CreateProductVersionEnterpriseClientOperatingSystemsService() => new ProductVersionEnterpriseClientOperatingSystemsService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionEnterpriseDatabaseServerDbmsesService CreateProductVersionEnterpriseDatabaseServerDbmsesService() => new ProductVersionEnterpriseDatabaseServerDbmsesService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionEnterpriseDatabaseServerOperatingSystemsService CreateProductVersionEnterpriseDatabaseServerOperatingSystemsService() => new ProductVersionEnterpriseDatabaseServerOperatingSystemsService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionIntegratedProductsService CreateProductVersionIntegratedProductsService() => new ProductVersionIntegratedProductsService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionLicensesService CreateProductVersionLicensesService() => new ProductVersionLicensesService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionLifecyclePoliciesService CreateProductVersionLifecyclePoliciesService() => new ProductVersionLifecyclePoliciesService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// The mobile part clients use Guid keys and one UpsertModel for both create and update, unlike
    /// the int-keyed parts above.
    /// </summary>
    public IProductVersionMobileBESLicensesService CreateProductVersionMobileBESLicensesService() => new ProductVersionMobileBESLicensesService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionMobileBrowsersService CreateProductVersionMobileBrowsersService() => new ProductVersionMobileBrowsersService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionMobileNetworksService CreateProductVersionMobileNetworksService() => new ProductVersionMobileNetworksService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// Uses the mobile-offline-network-notes segment, also with Guid keys.
    /// </summary>
    public IProductVersionMobileOfflineNetworkNotesService CreateProductVersionMobileOfflineNetworkNotesService() => new ProductVersionMobileOfflineNetworkNotesService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionMobileOperatingSystemsService CreateProductVersionMobileOperatingSystemsService() => new ProductVersionMobileOperatingSystemsService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionMobileRequirementsService CreateProductVersionMobileRequirementsService() => new ProductVersionMobileRequirementsService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionMobileWhitelistDevicesService CreateProductVersionMobileWhitelistDevicesService() => new ProductVersionMobileWhitelistDevicesService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// The product version networks client returns to int keys with separate create and update
    /// models.
    /// </summary>
    public IProductVersionNetworksService CreateProductVersionNetworksService() => new ProductVersionNetworksService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionNotesService CreateProductVersionNotesService() => new ProductVersionNotesService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionOptionalProductsService CreateProductVersionOptionalProductsService() => new ProductVersionOptionalProductsService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionRemoteClientTechnologyApplicationPublishingProductsService CreateProductVersionRemoteClientTechnologyApplicationPublishingProductsService() => new ProductVersionRemoteClientTechnologyApplicationPublishingProductsService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionRemoteClientTechnologyDbmsesService CreateProductVersionRemoteClientTechnologyDbmsesService() => new ProductVersionRemoteClientTechnologyDbmsesService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionRemoteClientTechnologyOperatingSystemsService CreateProductVersionRemoteClientTechnologyOperatingSystemsService() => new ProductVersionRemoteClientTechnologyOperatingSystemsService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// Uses the revisions segment with int keys.
    /// </summary>
    public IProductVersionRevisionsService CreateProductVersionRevisionsService() => new ProductVersionRevisionsService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// Returns the client for a product's versions themselves, including the Clone call, rather
    /// than a part of one version.
    /// </summary>
    public IProductVersionsService CreateProductVersionsService() => new ProductVersionsService(Http.CreateApiClient(httpClientFactory));

    public IProductVersionVirtualizationsService CreateProductVersionVirtualizationsService() => new ProductVersionVirtualizationsService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// The reports client sends the version report as a GET and the dependencies report as a POST.
    /// </summary>
    public IReportsService CreateReportsService() => new ReportsService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// Returns the client for the users collection and single users by ID.
    /// </summary>
    public IUsersService CreateUsersService() => new UsersService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// The returned client's IsInRole fetches the user's whole role list on every call.
    /// </summary>
    public IUserRolesService CreateUserRolesService() => new UserRolesService(Http.CreateApiClient(httpClientFactory));

    /// <summary>
    /// The returned client reads and replaces a user's product entries under
    /// users/{userID}/products.
    /// </summary>
    public IUserProductsService CreateUserProductsService() => new UserProductsService(Http.CreateApiClient(httpClientFactory));
}
