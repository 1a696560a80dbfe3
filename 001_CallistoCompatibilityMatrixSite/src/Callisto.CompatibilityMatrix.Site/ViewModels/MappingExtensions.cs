/*
 * Converts between the shared API models and the site's view models in both directions. Inbound
 * mappers build or fill view models from summary, details, configure and report models, and
 * outbound mappers flatten edited view models into create, update and upsert models. The Config
 * lookup entities map to small key-and-label view models, and the junction, tool group, product
 * and user mappers nest these inside their own results, so one call can run down a chain such as
 * tool group, then tool group product, then product. An IModalService argument is handed to the
 * view model constructor or passed down to nested mappers. Overloads that take an existing view
 * model overwrite its fields in place and return that same instance.
 */
using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels;

/// <summary>
/// Extension methods grouped by entity. Overloads share names and are chosen by the static type of
/// the receiver and the extra arguments. Some take an IModalService and construct a new view model.
/// Others take an existing view model and return it after filling it. Nested conversions reuse
/// these same methods, so changing a lookup mapper changes every result that embeds it.
/// </summary>
internal static class MappingExtensions
{
    /// <summary>
    /// Copies the key and the display name into a fresh view model. No guard runs here, so a null
    /// dto fails at the first property read with a NullReferenceException. The remote client
    /// technology application publishing junction mappers nest this result as their
    /// ApplicationPublishingProduct.
    /// </summary>
    public static Config.ApplicationPublishingProduct.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.ApplicationPublishingProduct.SummaryModel dto)
    {
        return new Config.ApplicationPublishingProduct.SummaryViewModel
        {
            ApplicationPublishingProductID = dto.ApplicationPublishingProductID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// Maps a DBMS lookup row to its key and name. Four junction families call this for their Dbms
    /// property: enterprise ancillary server, enterprise client, enterprise database server and
    /// remote client technology. A change to this shape shows up in all of them.
    /// </summary>
    public static Config.Dbms.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.Dbms.SummaryModel dto)
    {
        return new Config.Dbms.SummaryViewModel
        {
            DbmsID = dto.DbmsID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// Unlike most lookups, a dependency carries Description rather than Name, so the view model
    /// exposes Description as its label. The dependency junction mappers nest this result.
    /// </summary>
    public static Config.Dependency.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.Dependency.SummaryModel dto)
    {
        return new Config.Dependency.SummaryViewModel
        {
            DependencyID = dto.DependencyID,
            Description = dto.Description
        };
    }

    /// <summary>
    /// Plain key-and-name copy for an integrated product lookup. The product version integrated
    /// product mappers use it for their IntegratedProduct property.
    /// </summary>
    public static Config.IntegratedProduct.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.IntegratedProduct.SummaryModel dto)
    {
        return new Config.IntegratedProduct.SummaryViewModel
        {
            IntegratedProductID = dto.IntegratedProductID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// Copies the license key and name. It is nested by the product version license summary and
    /// details mappers, not by the update mapper, which keeps only LicenseID.
    /// </summary>
    public static Config.License.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.License.SummaryModel dto)
    {
        return new Config.License.SummaryViewModel
        {
            LicenseID = dto.LicenseID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// Copies the lifecycle policy key and name. The product version lifecycle policy summary and
    /// details mappers nest it beside SupportEndDT.
    /// </summary>
    public static Config.LifecyclePolicy.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.LifecyclePolicy.SummaryModel dto)
    {
        return new Config.LifecyclePolicy.SummaryViewModel
        {
            LifecyclePolicyID = dto.LifecyclePolicyID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// The mobile lookup models name their key plain ID, so the view model keeps ID rather than a
    /// prefixed name. The same pattern repeats for the mobile lookups that follow.
    /// </summary>
    public static Config.MobileBESLicense.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.MobileBESLicense.SummaryModel dto)
    {
        return new Config.MobileBESLicense.SummaryViewModel
        {
            ID = dto.ID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// Key-and-name copy for a mobile browser lookup. It is nested by every product version mobile
    /// browser summary and details mapper.
    /// </summary>
    public static Config.MobileBrowser.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.MobileBrowser.SummaryModel dto)
    {
        return new Config.MobileBrowser.SummaryViewModel
        {
            ID = dto.ID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// Key-and-name copy for a mobile device lookup, using the plain ID key like the other mobile
    /// lookups.
    /// </summary>
    public static Config.MobileDevice.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.MobileDevice.SummaryModel dto)
    {
        return new Config.MobileDevice.SummaryViewModel
        {
            ID = dto.ID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// Key-and-name copy for a mobile network lookup. The product version mobile network mappers
    /// nest it as MobileNetwork.
    /// </summary>
    public static Config.MobileNetwork.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.MobileNetwork.SummaryModel dto)
    {
        return new Config.MobileNetwork.SummaryViewModel
        {
            ID = dto.ID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// Key-and-name copy for a mobile operating system lookup. This one is separate from the
    /// Config.OperatingSystem mapper used by the enterprise and remote client families.
    /// </summary>
    public static Config.MobileOperatingSystem.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.MobileOperatingSystem.SummaryModel dto)
    {
        return new Config.MobileOperatingSystem.SummaryViewModel
        {
            ID = dto.ID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// Key-and-name copy for a mobile requirement lookup. The product version mobile requirement
    /// mappers nest it.
    /// </summary>
    public static Config.MobileRequirement.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.MobileRequirement.SummaryModel dto)
    {
        return new Config.MobileRequirement.SummaryViewModel
        {
            ID = dto.ID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// Key-and-name copy for a whitelisted mobile device lookup. The product version mobile
    /// whitelist device mappers nest it.
    /// </summary>
    public static Config.MobileWhitelistDevice.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.MobileWhitelistDevice.SummaryModel dto)
    {
        return new Config.MobileWhitelistDevice.SummaryViewModel
        {
            ID = dto.ID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// A network lookup is labelled by Protocol, not Name, so any view showing a network's label
    /// reads Protocol from this result.
    /// </summary>
    public static Config.Network.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.Network.SummaryModel dto)
    {
        return new Config.Network.SummaryViewModel
        {
            NetworkID = dto.NetworkID,
            Protocol = dto.Protocol
        };
    }

    /// <summary>
    /// Copies the operating system key and name. Four junction families nest it as OperatingSystem:
    /// enterprise ancillary server, enterprise client, enterprise database server and remote client
    /// technology.
    /// </summary>
    public static Config.OperatingSystem.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.OperatingSystem.SummaryModel dto)
    {
        return new Config.OperatingSystem.SummaryViewModel
        {
            OperatingSystemID = dto.OperatingSystemID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// Key-and-name copy for an optional product lookup. It is nested by the product version
    /// optional product summary and details mappers.
    /// </summary>
    public static Config.OptionalProduct.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.OptionalProduct.SummaryModel dto)
    {
        return new Config.OptionalProduct.SummaryViewModel
        {
            OptionalProductID = dto.OptionalProductID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// Copies the product type key and name. Product details mapping calls this to fill
    /// ProductType. The product summary instead receives only a ready-made ProductTypeName string.
    /// </summary>
    public static Config.ProductType.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.ProductType.SummaryModel dto)
    {
        return new Config.ProductType.SummaryViewModel
        {
            ProductTypeID = dto.ProductTypeID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// A virtualization lookup is labelled by Product rather than Name. This result is nested by
    /// the product version virtualization mappers.
    /// </summary>
    public static Config.Virtualization.SummaryViewModel ToSummaryViewModel(this Shared.Model.Config.Virtualization.SummaryModel dto)
    {
        return new Config.Virtualization.SummaryViewModel
        {
            VirtualizationID = dto.VirtualizationID,
            Product = dto.Product
        };
    }

    /// <summary>
    /// Builds a tool group summary whose ToolProducts list comes from mapping each member through
    /// the tool group product overload. The modal service is threaded down so each nested product
    /// summary view model is constructed with it.
    /// </summary>
    public static Config.ToolGroup.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Config.ToolGroup.SummaryModel dto, IModalService modalService)
    {
        // The guard runs before any member is read, so a null dto stops here before a view model
        // is allocated.
        Guards.NullArgument.ThrowIfNull(dto);

        // Select on its own is lazy; ToList runs every element mapping now, so the result holds a
        // finished list. A null ToolGroupProducts makes Select throw ArgumentNullException, and a
        // null element fails inside the per-item mapper.
        return new Config.ToolGroup.SummaryViewModel
            {ProductID = dto.ProductID, Name = dto.Name, ToolProducts = dto.ToolGroupProducts.Select(x => x.ToSummaryViewModel(modalService)).ToList()};
    }

    /// <summary>
    /// Fills the caller's existing details view model rather than creating one, then returns the
    /// same instance. Every field it sets is overwritten; fields it does not touch keep their
    /// earlier values.
    /// </summary>
    public static Config.ToolGroup.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Config.ToolGroup.DetailsModel dto, Config.ToolGroup.DetailsViewModel vm, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = dto.ProductID;
        // The nested Product is mapped with the same modal service, so the header product gets a
        // view model built the same way as the member products below it.
        vm.Product = dto.Product.ToSummaryViewModel(modalService);
        // Each call replaces the whole list with a new materialised one. Refreshing from a new dto
        // therefore discards earlier list items instead of merging with them.
        vm.ToolGroupProducts = dto.ToolGroupProducts.Select(x => x.ToSummaryViewModel(modalService)).ToList();
        return vm;
    }

    /// <summary>
    /// Maps one tool group membership. The tool product itself is converted through the product
    /// summary overload, so ToolProduct carries the product's name, type name and tool group flag,
    /// and the modal service goes into its constructor.
    /// </summary>
    public static Config.ToolGroupProduct.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Config.ToolGroupProduct.SummaryModel dto, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Config.ToolGroupProduct.SummaryViewModel
        {
            ProductID = dto.ProductID, ToolProductID = dto.ToolProductID,
            ToolProduct = dto.ToolProduct.ToSummaryViewModel(modalService)
        };
    }

    /// <summary>
    /// Builds the row used to toggle membership. IsMember is copied as sent, and Product is mapped
    /// with the modal service. ToUpdateDto further down sends only ToolProductID and IsMember back
    /// from this shape.
    /// </summary>
    public static Config.ToolGroupProduct.ConfigureViewModel ToConfigureViewModel(
        this Shared.Model.Config.ToolGroupProduct.ConfigureModel dto, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Config.ToolGroupProduct.ConfigureViewModel
            {ProductID = dto.ProductID, ToolProductID = dto.ToolProductID, IsMember = dto.IsMember, Product = dto.Product.ToSummaryViewModel(modalService)};
    }

    /// <summary>
    /// Produces the same summary shape as the SummaryModel overload but reads from a DetailsModel.
    /// Callers holding either model end up with interchangeable view models.
    /// </summary>
    public static Config.ToolGroupProduct.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Config.ToolGroupProduct.DetailsModel dto, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Config.ToolGroupProduct.SummaryViewModel
        {
            ProductID = dto.ProductID,
            ToolProductID = dto.ToolProductID,
            ToolProduct = dto.ToolProduct.ToSummaryViewModel(modalService)
        };
    }

    /// <summary>
    /// Sends back only the tool product key and the membership flag. ProductID is not part of the
    /// update model, so the owning tool group must be known to the caller by other means.
    /// </summary>
    public static Shared.Model.Config.ToolGroupProduct.UpdateModel ToUpdateDto(
        this Config.ToolGroupProduct.ConfigureViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Config.ToolGroupProduct.UpdateModel
        {
            ToolProductID = vm.ToolProductID,
            IsMember = vm.IsMember
        };
    }

    /// <summary>
    /// Creates a product summary with the modal service passed to its constructor. ProductTypeName
    /// arrives already resolved as text, so no product type lookup is mapped here.
    /// </summary>
    public static Products.Product.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.Product.SummaryModel dto, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.Product.SummaryViewModel(modalService)
        {
            ProductID = dto.ProductID,
            Name = dto.Name,
            IsToolGroup = dto.IsToolGroup,
            ProductTypeName = dto.ProductTypeName
        };
    }

    /// <summary>
    /// Refreshes an existing summary from a details model. Only ProductID, Name and IsToolGroup are
    /// written; ProductTypeName keeps whatever the instance already held.
    /// </summary>
    public static Products.Product.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.Product.DetailsModel dto, Products.Product.SummaryViewModel vm, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = dto.ProductID;
        vm.Name = dto.Name;
        vm.IsToolGroup = dto.IsToolGroup;

        return vm;
    }

    /// <summary>
    /// Fills the full product details view model in place. Scalar fields are copied one to one,
    /// ProductType goes through the Config lookup mapper, and each version goes through the product
    /// version summary overload with the modal service.
    /// </summary>
    public static Products.Product.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.Product.DetailsModel dto, Products.Product.DetailsViewModel vm, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = dto.ProductID;
        vm.Name = dto.Name;
        vm.ProductTypeID = dto.ProductTypeID;
        vm.IsDiscontinued = dto.IsDiscontinued;
        vm.DiscontinuedDT = dto.DiscontinuedDT;
        vm.DiscontinuedAssistanceText = dto.DiscontinuedAssistanceText;
        vm.LifecycleNotes = dto.LifecycleNotes;
        // ProductType uses the parameterless lookup overload, so this nested view model gets no
        // modal service.
        vm.ProductType = dto.ProductType.ToSummaryViewModel();
        // ToList materialises every version view model immediately. A later change to dto.Versions
        // does not alter this list, and a null collection makes Select throw
        // ArgumentNullException.
        vm.Versions = dto.Versions.Select(x => x.ToSummaryViewModel(modalService)).ToList();

        return vm;
    }

    /// <summary>
    /// Prepares the edit form with the same seven fields that ToUpdateDto sends back, plus
    /// ProductID. The navigation properties ProductType and Versions are left alone because the
    /// update form does not carry them.
    /// </summary>
    public static Products.Product.UpdateViewModel ToUpdateViewModel(this Shared.Model.Products.Product.DetailsModel dto, Products.Product.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = dto.ProductID;
        vm.Name = dto.Name;
        vm.ProductTypeID = dto.ProductTypeID;
        vm.IsDiscontinued = dto.IsDiscontinued;
        vm.DiscontinuedDT = dto.DiscontinuedDT;
        vm.DiscontinuedAssistanceText = dto.DiscontinuedAssistanceText;
        vm.LifecycleNotes = dto.LifecycleNotes;

        return vm;
    }

    /// <summary>
    /// Copies the six editable product fields into a create model. No ProductID is set, since the
    /// create model does not take one here.
    /// </summary>
    public static Shared.Model.Products.Product.CreateModel ToCreateDto(this Products.Product.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.Product.CreateModel
        {
            Name = vm.Name,
            ProductTypeID = vm.ProductTypeID,
            IsDiscontinued = vm.IsDiscontinued,
            DiscontinuedDT = vm.DiscontinuedDT,
            DiscontinuedAssistanceText = vm.DiscontinuedAssistanceText,
            LifecycleNotes = vm.LifecycleNotes
        };
    }

    /// <summary>
    /// Same six fields as the create model. The product key is absent from the update model, so the
    /// target product must be passed to the request separately.
    /// </summary>
    public static Shared.Model.Products.Product.UpdateModel ToUpdateDto(this Products.Product.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.Product.UpdateModel
        {
            Name = vm.Name,
            ProductTypeID = vm.ProductTypeID,
            IsDiscontinued = vm.IsDiscontinued,
            DiscontinuedDT = vm.DiscontinuedDT,
            DiscontinuedAssistanceText = vm.DiscontinuedAssistanceText,
            LifecycleNotes = vm.LifecycleNotes
        };
    }

    /// <summary>
    /// Builds a tool row for one product version from a list entry. productID and productVersionID
    /// come from the arguments because the entry holds only its own ID and Name. For example, an
    /// entry with ID 7 under product 3 and version 12 becomes ToolProductID 7, ProductID 3 and
    /// ProductVersionID 12.
    /// </summary>
    public static Products.ProductTool.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductTool.ListResponse.Tool dto, int productID,
        int productVersionID, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductTool.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = productVersionID,
            ToolProductID = dto.ID,
            Name = dto.Name
        };
    }

    public static Products.ProductTool.SummaryWithDetailsViewModel ToSummaryWithDetailsViewModel(
        this Shared.Model.Products.ToolGroupProduct.SummaryWithDetailsModel dto, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        // ToList creates a new list from dto.Versions, so adding or removing items on the view
        // model's list leaves the dto's sequence unchanged. The elements themselves are not
        // converted.
        return new Products.ProductTool.SummaryWithDetailsViewModel(modalService)
        {
            ToolProductID = dto.ToolProductID,
            Name = dto.Name,
            Versions = dto.Versions
                .ToList()
        };
    }

    /// <summary>
    /// Maps one candidate tool version for the version-to-tool-version configure screen. It has no
    /// nested lookup and takes no modal service.
    /// </summary>
    public static Products.ProductVersionToolVersion.ConfigureViewModel ToConfigureViewModel(
        this Shared.Model.Products.ProductVersionToolVersion.ConfigureModel dto)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionToolVersion.ConfigureViewModel
        {
            ToolProductVersionID = dto.ToolProductVersionID,
            Version = dto.Version,
            IsMember = dto.IsMember
        };
    }

    /// <summary>
    /// Sends the tool version key and the chosen membership flag as an upsert. The same model
    /// serves both adding and removing a link, depending on IsMember.
    /// </summary>
    public static Shared.Model.Products.ProductVersionToolVersion.UpsertModel ToUpsertDto(
        this Products.ProductVersionToolVersion.ConfigureViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionToolVersion.UpsertModel
        {
            ToolProductVersionID = vm.ToolProductVersionID,
            IsMember = vm.IsMember
        };
    }

    /// <summary>
    /// Creates a version summary with the modal service. ProductID comes from the model here,
    /// unlike the junction mappers below, which take it as an argument.
    /// </summary>
    public static Products.ProductVersion.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersion.SummaryModel dto, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersion.SummaryViewModel(modalService)
        {
            ProductID = dto.ProductID, ProductVersionID = dto.ProductVersionID,
            Name = dto.Name, Version = dto.Version
        };
    }

    /// <summary>
    /// Refreshes an existing version summary with the four displayed fields and returns the same
    /// instance.
    /// </summary>
    public static Products.ProductVersion.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersion.DetailsModel dto, Products.ProductVersion.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.Name = dto.Name;
        vm.ProductID = dto.ProductID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.Version = dto.Version;

        return vm;
    }

    /// <summary>
    /// Fills the version details view model in place. The nested Product goes through whichever
    /// product overload matches the static type of dto.Product, passing the modal service.
    /// </summary>
    public static Products.ProductVersion.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersion.DetailsModel dto, Products.ProductVersion.DetailsViewModel vm, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);
        
        vm.ProductID = dto.ProductID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.Name = dto.Name;
        vm.Version = dto.Version;
        vm.Description = dto.Description;
        vm.ReleaseDT = dto.ReleaseDT;
        vm.Visibility = dto.Visibility;
        vm.IsLifecycleScheduleVisible = dto.IsLifecycleScheduleVisible;
        vm.Product = dto.Product.ToSummaryViewModel(modalService);

        return vm;
    }

    /// <summary>
    /// Loads the eight version fields that the edit form shows. ToUpdateDto sends six of them back;
    /// ProductID and ProductVersionID are not part of the update model.
    /// </summary>
    public static Products.ProductVersion.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersion.DetailsModel dto, Products.ProductVersion.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.Visibility = dto.Visibility;
        vm.IsLifecycleScheduleVisible = dto.IsLifecycleScheduleVisible;
        vm.Name = dto.Name;
        vm.Description = dto.Description;
        vm.ProductID = dto.ProductID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ReleaseDT = dto.ReleaseDT;
        vm.Version = dto.Version;

        return vm;
    }

    /// <summary>
    /// Builds the report view model, passing appSettings to its constructor. Unlike the other
    /// mappers, the nested collections and the product are assigned as they come from the response
    /// with no per-item conversion, so the report reads the shared model types directly.
    /// </summary>
    public static Reports.VersionViewModel ToReportViewModel(this Shared.Model.Reports.VersionResponse dto, Configuration.IAppSettings appSettings)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        // The response's ToolGroupVersionsUsedIn is stored under the shorter name
        // ToolGroupsUsedIn. Every other property keeps the same name on both sides.
        return new Reports.VersionViewModel(appSettings)
        {
            ProductID = dto.ProductID,
            ProductVersionID = dto.ProductVersionID,
            Version = dto.Version,
            Name = dto.Name,
            Description = dto.Description,
            ReleaseDT = dto.ReleaseDT,
            Visibility = dto.Visibility,
            IsLifecycleScheduleVisible = dto.IsLifecycleScheduleVisible,
            Product = dto.Product,
            LifecyclePolicies = dto.LifecyclePolicies,
            ToolVersions = dto.ToolVersions,
            ToolGroupsUsedIn = dto.ToolGroupVersionsUsedIn,
            Dependencies = dto.Dependencies,
            EnterpriseAncillaryServerDbmses = dto.EnterpriseAncillaryServerDbmses,
            EnterpriseAncillaryServerOperatingSystems = dto.EnterpriseAncillaryServerOperatingSystems,
            EnterpriseClientDbmses = dto.EnterpriseClientDbmses,
            EnterpriseClientOperatingSystems = dto.EnterpriseClientOperatingSystems,
            EnterpriseDatabaseServerDbmses = dto.EnterpriseDatabaseServerDbmses,
            EnterpriseDatabaseServerOperatingSystems = dto.EnterpriseDatabaseServerOperatingSystems,
            IntegratedProducts = dto.IntegratedProducts,
            Licenses = dto.Licenses,
            Notes = dto.Notes,
            OptionalProducts = dto.OptionalProducts,
            RemoteClientTechnologyApplicationPublishingProducts = dto.RemoteClientTechnologyApplicationPublishingProducts,
            RemoteClientTechnologyDbmses = dto.RemoteClientTechnologyDbmses,
            RemoteClientTechnologyOperatingSystems = dto.RemoteClientTechnologyOperatingSystems,
            Networks = dto.Networks,
            Virtualizations = dto.Virtualizations,
            MobileBESLicenses = dto.MobileBESLicenses,
            MobileBrowsers = dto.MobileBrowsers,
            MobileNetworks = dto.MobileNetworks,
            MobileOfflineNetworkNotes = dto.MobileOfflineNetworkNotes,
            MobileOperatingSystems = dto.MobileOperatingSystems,
            MobileRequirements = dto.MobileRequirements,
            MobileWhitelistDevices = dto.MobileWhitelistDevices
        };
    }

    /// <summary>
    /// Sends the six editable version fields. The parent product is not part of the create model.
    /// </summary>
    public static Shared.Model.Products.ProductVersion.CreateModel ToCreateDto(this Products.ProductVersion.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersion.CreateModel()
        {
            Visibility = vm.Visibility,
            IsLifecycleScheduleVisible = vm.IsLifecycleScheduleVisible,
            Name = vm.Name,
            Description = vm.Description,
            ReleaseDT = vm.ReleaseDT,
            Version = vm.Version
        };
    }

    /// <summary>
    /// Mirrors the create mapping field for field. Keeping the two in step matters because the
    /// update form loads these same values through ToUpdateViewModel.
    /// </summary>
    public static Shared.Model.Products.ProductVersion.UpdateModel ToUpdateDto(this Products.ProductVersion.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersion.UpdateModel()
        {
            Visibility = vm.Visibility,
            IsLifecycleScheduleVisible = vm.IsLifecycleScheduleVisible,
            Name = vm.Name,
            Description = vm.Description,
            ReleaseDT = vm.ReleaseDT,
            Version = vm.Version
        };
    }

    /// <summary>
    /// Creates a dependency row for a version. productID comes from the argument and the dependency
    /// lookup is nested through its Description mapper. For example, productID 5 with a model for
    /// version 9 yields ProductID 5 and ProductVersionID 9.
    /// </summary>
    public static Products.ProductVersionDependency.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionDependency.SummaryModel dto, int productID, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionDependency.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionDependencyID = dto.ProductVersionDependencyID,
            Dependency = dto.Dependency.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing dependency row in place. The caller's productID overwrites whatever
    /// ProductID the instance held.
    /// </summary>
    public static Products.ProductVersionDependency.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionDependency.DetailsModel dto, int productID, Products.ProductVersionDependency.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionDependencyID = dto.ProductVersionDependencyID;
        vm.Dependency = dto.Dependency.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the dependency details view, adding Notes on top of the summary fields.
    /// </summary>
    public static Products.ProductVersionDependency.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionDependency.DetailsModel dto, int productID, Products.ProductVersionDependency.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionDependencyID = dto.ProductVersionDependencyID;
        vm.Notes = dto.Notes;
        vm.Dependency = dto.Dependency.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// For editing, the raw DependencyID is copied instead of the nested lookup, so the form can
    /// bind a selection by key.
    /// </summary>
    public static Products.ProductVersionDependency.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionDependency.DetailsModel dto, int productID, Products.ProductVersionDependency.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.DependencyID = dto.DependencyID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionDependencyID = dto.ProductVersionDependencyID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Only the chosen dependency key and the notes are sent. The version the dependency belongs to
    /// is not part of the create model.
    /// </summary>
    public static Shared.Model.Products.ProductVersionDependency.CreateModel ToCreateDto(this Products.ProductVersionDependency.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionDependency.CreateModel
        {
            DependencyID = vm.DependencyID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Same two fields as create. The junction key ProductVersionDependencyID stays on the view
    /// model and is not sent in the update model.
    /// </summary>
    public static Shared.Model.Products.ProductVersionDependency.UpdateModel ToUpdateDto(this Products.ProductVersionDependency.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionDependency.UpdateModel
        {
            DependencyID = vm.DependencyID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates an ancillary server DBMS row. productID comes from the caller and the DBMS lookup is
    /// nested through the shared Dbms mapper.
    /// </summary>
    public static Products.ProductVersionEnterpriseAncillaryServerDbms.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms.SummaryModel dto, int productID, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionEnterpriseAncillaryServerDbms.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionEnterpriseAncillaryServerDbmsID = dto.ProductVersionEnterpriseAncillaryServerDbmsID,
            Dbms = dto.Dbms.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing ancillary server DBMS row and returns the same instance.
    /// </summary>
    public static Products.ProductVersionEnterpriseAncillaryServerDbms.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms.DetailsModel dto,
        int productID, Products.ProductVersionEnterpriseAncillaryServerDbms.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionEnterpriseAncillaryServerDbmsID = dto.ProductVersionEnterpriseAncillaryServerDbmsID;
        vm.Dbms = dto.Dbms.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Adds Notes to the summary fields when filling the details view in place.
    /// </summary>
    public static Products.ProductVersionEnterpriseAncillaryServerDbms.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms.DetailsModel dto,
        int productID, Products.ProductVersionEnterpriseAncillaryServerDbms.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionEnterpriseAncillaryServerDbmsID = dto.ProductVersionEnterpriseAncillaryServerDbmsID;
        vm.Notes = dto.Notes;
        vm.Dbms = dto.Dbms.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Copies the raw DbmsID for the edit form's selection alongside the keys and notes.
    /// </summary>
    public static Products.ProductVersionEnterpriseAncillaryServerDbms.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms.DetailsModel dto,
        int productID, Products.ProductVersionEnterpriseAncillaryServerDbms.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.DbmsID = dto.DbmsID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionEnterpriseAncillaryServerDbmsID = dto.ProductVersionEnterpriseAncillaryServerDbmsID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the DBMS choice and notes for a new ancillary server link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms.CreateModel ToCreateDto(
        this Products.ProductVersionEnterpriseAncillaryServerDbms.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms.CreateModel
        {
            DbmsID = vm.DbmsID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Update carries the same two fields as create; the junction key is not included.
    /// </summary>
    public static Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms.UpdateModel ToUpdateDto(
        this Products.ProductVersionEnterpriseAncillaryServerDbms.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms.UpdateModel
        {
            DbmsID = vm.DbmsID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates an ancillary server operating system row with the OS lookup nested and productID
    /// taken from the argument.
    /// </summary>
    public static Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.SummaryModel dto,
        int productID, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionEnterpriseAncillaryServerOperatingSystemID = dto.ProductVersionEnterpriseAncillaryServerOperatingSystemID,
            OperatingSystem = dto.OperatingSystem.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing ancillary server operating system row in place.
    /// </summary>
    public static Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.DetailsModel dto,
        int productID, Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionEnterpriseAncillaryServerOperatingSystemID = dto.ProductVersionEnterpriseAncillaryServerOperatingSystemID;
        vm.OperatingSystem = dto.OperatingSystem.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the details view, adding Notes to the summary fields.
    /// </summary>
    public static Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.DetailsModel dto,
        int productID, Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionEnterpriseAncillaryServerOperatingSystemID = dto.ProductVersionEnterpriseAncillaryServerOperatingSystemID;
        vm.Notes = dto.Notes;
        vm.OperatingSystem = dto.OperatingSystem.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// The edit form gets OperatingSystemID as a key, not the nested lookup view model.
    /// </summary>
    public static Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.DetailsModel dto,
        int productID, Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.OperatingSystemID = dto.OperatingSystemID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionEnterpriseAncillaryServerOperatingSystemID =
            dto.ProductVersionEnterpriseAncillaryServerOperatingSystemID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the OS choice and notes for a new ancillary server link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.CreateModel ToCreateDto(
        this Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.CreateModel
        {
            OperatingSystemID = vm.OperatingSystemID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Update mirrors create, sending two fields and leaving the junction key on the view model.
    /// </summary>
    public static Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.UpdateModel ToUpdateDto(
        this Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.UpdateModel
        {
            OperatingSystemID = vm.OperatingSystemID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates an enterprise client DBMS row through the same shared Dbms lookup mapper as the
    /// other DBMS families.
    /// </summary>
    public static Products.ProductVersionEnterpriseClientDbms.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseClientDbms.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionEnterpriseClientDbms.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionEnterpriseClientDbmsID = dto.ProductVersionEnterpriseClientDbmsID,
            Dbms = dto.Dbms.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing enterprise client DBMS row and returns it.
    /// </summary>
    public static Products.ProductVersionEnterpriseClientDbms.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseClientDbms.DetailsModel dto, int productID,
        Products.ProductVersionEnterpriseClientDbms.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionEnterpriseClientDbmsID = dto.ProductVersionEnterpriseClientDbmsID;
        vm.Dbms = dto.Dbms.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the client DBMS details view with Notes and the nested DBMS.
    /// </summary>
    public static Products.ProductVersionEnterpriseClientDbms.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseClientDbms.DetailsModel dto, int productID,
        Products.ProductVersionEnterpriseClientDbms.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionEnterpriseClientDbmsID = dto.ProductVersionEnterpriseClientDbmsID;
        vm.Notes = dto.Notes;
        vm.Dbms = dto.Dbms.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the client DBMS edit form with the raw DbmsID for selection.
    /// </summary>
    public static Products.ProductVersionEnterpriseClientDbms.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseClientDbms.DetailsModel dto, int productID,
        Products.ProductVersionEnterpriseClientDbms.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.DbmsID = dto.DbmsID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionEnterpriseClientDbmsID = dto.ProductVersionEnterpriseClientDbmsID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the DBMS key and notes for a new client DBMS link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionEnterpriseClientDbms.CreateModel ToCreateDto(
        this Products.ProductVersionEnterpriseClientDbms.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionEnterpriseClientDbms.CreateModel
        {
            DbmsID = vm.DbmsID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Same two fields as create for an update.
    /// </summary>
    public static Shared.Model.Products.ProductVersionEnterpriseClientDbms.UpdateModel ToUpdateDto(
        this Products.ProductVersionEnterpriseClientDbms.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionEnterpriseClientDbms.UpdateModel
        {
            DbmsID = vm.DbmsID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates an enterprise client operating system row, nesting the shared OS lookup.
    /// </summary>
    public static Products.ProductVersionEnterpriseClientOperatingSystem.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionEnterpriseClientOperatingSystem.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionEnterpriseClientOperatingSystemID = dto.ProductVersionEnterpriseClientOperatingSystemID,
            OperatingSystem = dto.OperatingSystem.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing enterprise client operating system row in place.
    /// </summary>
    public static Products.ProductVersionEnterpriseClientOperatingSystem.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem.DetailsModel dto, int productID,
        Products.ProductVersionEnterpriseClientOperatingSystem.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionEnterpriseClientOperatingSystemID = dto.ProductVersionEnterpriseClientOperatingSystemID;
        vm.OperatingSystem = dto.OperatingSystem.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the client OS details view with Notes and the nested operating system.
    /// </summary>
    public static Products.ProductVersionEnterpriseClientOperatingSystem.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem.DetailsModel dto, int productID,
        Products.ProductVersionEnterpriseClientOperatingSystem.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionEnterpriseClientOperatingSystemID = dto.ProductVersionEnterpriseClientOperatingSystemID;
        vm.Notes = dto.Notes;
        vm.OperatingSystem = dto.OperatingSystem.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the client OS edit form with OperatingSystemID as a key.
    /// </summary>
    public static Products.ProductVersionEnterpriseClientOperatingSystem.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem.DetailsModel dto, int productID,
        Products.ProductVersionEnterpriseClientOperatingSystem.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.OperatingSystemID = dto.OperatingSystemID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionEnterpriseClientOperatingSystemID = dto.ProductVersionEnterpriseClientOperatingSystemID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the OS key and notes for a new client OS link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem.CreateModel ToCreateDto(
        this Products.ProductVersionEnterpriseClientOperatingSystem.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem.CreateModel
        {
            OperatingSystemID = vm.OperatingSystemID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Same two fields as create for an update.
    /// </summary>
    public static Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem.UpdateModel ToUpdateDto(
        this Products.ProductVersionEnterpriseClientOperatingSystem.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem.UpdateModel
        {
            OperatingSystemID = vm.OperatingSystemID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates an enterprise database server DBMS row; productID comes from the argument, not from
    /// the model.
    /// </summary>
    public static Products.ProductVersionEnterpriseDatabaseServerDbms.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionEnterpriseDatabaseServerDbms.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionEnterpriseDatabaseServerDbmsID = dto.ProductVersionEnterpriseDatabaseServerDbmsID,
            Dbms = dto.Dbms.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing database server DBMS row and returns the same instance.
    /// </summary>
    public static Products.ProductVersionEnterpriseDatabaseServerDbms.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms.DetailsModel dto, int productID,
        Products.ProductVersionEnterpriseDatabaseServerDbms.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionEnterpriseDatabaseServerDbmsID = dto.ProductVersionEnterpriseDatabaseServerDbmsID;
        vm.Dbms = dto.Dbms.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the database server DBMS details view with Notes and the nested DBMS.
    /// </summary>
    public static Products.ProductVersionEnterpriseDatabaseServerDbms.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms.DetailsModel dto, int productID,
        Products.ProductVersionEnterpriseDatabaseServerDbms.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionEnterpriseDatabaseServerDbmsID = dto.ProductVersionEnterpriseDatabaseServerDbmsID;
        vm.Notes = dto.Notes;
        vm.Dbms = dto.Dbms.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the database server DBMS edit form with the raw DbmsID.
    /// </summary>
    public static Products.ProductVersionEnterpriseDatabaseServerDbms.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms.DetailsModel dto, int productID,
        Products.ProductVersionEnterpriseDatabaseServerDbms.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.DbmsID = dto.DbmsID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionEnterpriseDatabaseServerDbmsID = dto.ProductVersionEnterpriseDatabaseServerDbmsID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the DBMS key and notes for a new database server DBMS link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms.CreateModel ToCreateDto(
        this Products.ProductVersionEnterpriseDatabaseServerDbms.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms.CreateModel
        {
            DbmsID = vm.DbmsID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Same two fields as create for an update.
    /// </summary>
    public static Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms.UpdateModel ToUpdateDto(
        this Products.ProductVersionEnterpriseDatabaseServerDbms.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms.UpdateModel
        {
            DbmsID = vm.DbmsID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates an enterprise database server operating system row, nesting the shared OS lookup.
    /// </summary>
    public static Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.SummaryModel dto,
        int productID, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionEnterpriseDatabaseServerOperatingSystemID = dto.ProductVersionEnterpriseDatabaseServerOperatingSystemID,
            OperatingSystem = dto.OperatingSystem.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing database server OS row in place.
    /// </summary>
    public static Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.DetailsModel dto,
        int productID, Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionEnterpriseDatabaseServerOperatingSystemID = dto.ProductVersionEnterpriseDatabaseServerOperatingSystemID;
        vm.OperatingSystem = dto.OperatingSystem.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the database server OS details view with Notes and the nested OS.
    /// </summary>
    public static Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.DetailsModel dto,
        int productID, Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionEnterpriseDatabaseServerOperatingSystemID = dto.ProductVersionEnterpriseDatabaseServerOperatingSystemID;
        vm.Notes = dto.Notes;
        vm.OperatingSystem = dto.OperatingSystem.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the database server OS edit form with OperatingSystemID as a key.
    /// </summary>
    public static Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.DetailsModel dto, int productID,
        Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.OperatingSystemID = dto.OperatingSystemID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionEnterpriseDatabaseServerOperatingSystemID =
            dto.ProductVersionEnterpriseDatabaseServerOperatingSystemID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the OS key and notes for a new database server OS link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.CreateModel ToCreateDto(
        this Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.CreateModel
        {
            OperatingSystemID = vm.OperatingSystemID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Same two fields as create for an update.
    /// </summary>
    public static Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.UpdateModel ToUpdateDto(
        this Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.UpdateModel
        {
            OperatingSystemID = vm.OperatingSystemID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates an integrated product row with the integrated product lookup nested and productID
    /// from the argument.
    /// </summary>
    public static Products.ProductVersionIntegratedProduct.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionIntegratedProduct.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionIntegratedProduct.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionIntegratedProductID = dto.ProductVersionIntegratedProductID,
            IntegratedProduct = dto.IntegratedProduct.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing integrated product row and returns it.
    /// </summary>
    public static Products.ProductVersionIntegratedProduct.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionIntegratedProduct.DetailsModel dto, int productID,
        Products.ProductVersionIntegratedProduct.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionIntegratedProductID = dto.ProductVersionIntegratedProductID;
        vm.IntegratedProduct = dto.IntegratedProduct.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the integrated product details view with Notes and the nested lookup.
    /// </summary>
    public static Products.ProductVersionIntegratedProduct.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionIntegratedProduct.DetailsModel dto, int productID,
        Products.ProductVersionIntegratedProduct.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionIntegratedProductID = dto.ProductVersionIntegratedProductID;
        vm.Notes = dto.Notes;
        vm.IntegratedProduct = dto.IntegratedProduct.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the edit form with the raw IntegratedProductID for selection.
    /// </summary>
    public static Products.ProductVersionIntegratedProduct.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionIntegratedProduct.DetailsModel dto, int productID,
        Products.ProductVersionIntegratedProduct.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.IntegratedProductID = dto.IntegratedProductID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionIntegratedProductID = dto.ProductVersionIntegratedProductID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the integrated product key and notes for a new link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionIntegratedProduct.CreateModel ToCreateDto(
        this Products.ProductVersionIntegratedProduct.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionIntegratedProduct.CreateModel
        {
            IntegratedProductID = vm.IntegratedProductID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Unlike the sibling update mappers, this one also sends the junction key
    /// ProductVersionIntegratedProductID and ProductVersionID. These two fields must be set on the
    /// view model before conversion, for example through ToUpdateViewModel.
    /// </summary>
    public static Shared.Model.Products.ProductVersionIntegratedProduct.UpdateModel ToUpdateDto(
        this Products.ProductVersionIntegratedProduct.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionIntegratedProduct.UpdateModel
        {
            ProductVersionIntegratedProductID = vm.ProductVersionIntegratedProductID,
            ProductVersionID = vm.ProductVersionID,
            IntegratedProductID = vm.IntegratedProductID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates a license row with the license lookup nested and productID taken from the argument.
    /// </summary>
    public static Products.ProductVersionLicense.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionLicense.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionLicense.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionLicenseID = dto.ProductVersionLicenseID,
            License = dto.License.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing license row in place.
    /// </summary>
    public static Products.ProductVersionLicense.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionLicense.DetailsModel dto, int productID,
        Products.ProductVersionLicense.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionLicenseID = dto.ProductVersionLicenseID;
        vm.License = dto.License.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the license details view with Notes and the nested license.
    /// </summary>
    public static Products.ProductVersionLicense.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionLicense.DetailsModel dto, int productID, Products.ProductVersionLicense.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionLicenseID = dto.ProductVersionLicenseID;
        vm.Notes = dto.Notes;
        vm.License = dto.License.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the license edit form with the raw LicenseID.
    /// </summary>
    public static Products.ProductVersionLicense.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionLicense.DetailsModel dto, int productID, Products.ProductVersionLicense.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.LicenseID = dto.LicenseID;
        vm.Notes = dto.Notes;
        vm.ProductID =productID;
        vm.ProductVersionLicenseID = dto.ProductVersionLicenseID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the license key and notes for a new link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionLicense.CreateModel ToCreateDto(this Products.ProductVersionLicense.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionLicense.CreateModel()
        {
            LicenseID = vm.LicenseID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Same two fields as create for an update.
    /// </summary>
    public static Shared.Model.Products.ProductVersionLicense.UpdateModel ToUpdateDto(this Products.ProductVersionLicense.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionLicense.UpdateModel()
        {
            LicenseID = vm.LicenseID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates a lifecycle policy row with the policy lookup nested. This family has no Notes
    /// field.
    /// </summary>
    public static Products.ProductVersionLifecyclePolicy.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionLifecyclePolicy.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionLifecyclePolicy.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionLifecyclePolicyID = dto.ProductVersionLifecyclePolicyID,
            LifecyclePolicy = dto.LifecyclePolicy.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing lifecycle policy row and returns it.
    /// </summary>
    public static Products.ProductVersionLifecyclePolicy.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionLifecyclePolicy.DetailsModel dto, int productID,
        Products.ProductVersionLifecyclePolicy.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionLifecyclePolicyID = dto.ProductVersionLifecyclePolicyID;
        vm.LifecyclePolicy = dto.LifecyclePolicy.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// The details view carries SupportEndDT where sibling families carry Notes.
    /// </summary>
    public static Products.ProductVersionLifecyclePolicy.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionLifecyclePolicy.DetailsModel dto, int productID,
        Products.ProductVersionLifecyclePolicy.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionLifecyclePolicyID = dto.ProductVersionLifecyclePolicyID;
        vm.LifecyclePolicy = dto.LifecyclePolicy.ToSummaryViewModel();
        vm.SupportEndDT = dto.SupportEndDT;

        return vm;
    }

    /// <summary>
    /// Loads the edit form with the raw LifecyclePolicyID and the support end date.
    /// </summary>
    public static Products.ProductVersionLifecyclePolicy.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionLifecyclePolicy.DetailsModel dto, int productID,
        Products.ProductVersionLifecyclePolicy.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.LifecyclePolicyID = dto.LifecyclePolicyID;
        vm.SupportEndDT = dto.SupportEndDT;
        vm.ProductID = productID;
        vm.ProductVersionLifecyclePolicyID = dto.ProductVersionLifecyclePolicyID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the policy key and support end date; this family sends no notes.
    /// </summary>
    public static Shared.Model.Products.ProductVersionLifecyclePolicy.CreateModel ToCreateDto(this Products.ProductVersionLifecyclePolicy.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionLifecyclePolicy.CreateModel
        {
            LifecyclePolicyID = vm.LifecyclePolicyID,
            SupportEndDT = vm.SupportEndDT
        };
    }

    /// <summary>
    /// Same two fields as create for an update.
    /// </summary>
    public static Shared.Model.Products.ProductVersionLifecyclePolicy.UpdateModel ToUpdateDto(this Products.ProductVersionLifecyclePolicy.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionLifecyclePolicy.UpdateModel
        {
            LifecyclePolicyID = vm.LifecyclePolicyID,
            SupportEndDT = vm.SupportEndDT
        };
    }

    /// <summary>
    /// Creates a network row; the nested lookup is labelled by Protocol through the network mapper.
    /// </summary>
    public static Products.ProductVersionNetwork.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionNetwork.SummaryModel dto, int productID, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionNetwork.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionNetworkID = dto.ProductVersionNetworkID,
            Network = dto.Network.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing network row in place.
    /// </summary>
    public static Products.ProductVersionNetwork.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionNetwork.DetailsModel dto, int productID, Products.ProductVersionNetwork.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionNetworkID = dto.ProductVersionNetworkID;
        vm.Network = dto.Network.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the network details view with Notes and the nested network.
    /// </summary>
    public static Products.ProductVersionNetwork.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionNetwork.DetailsModel dto, int productID, Products.ProductVersionNetwork.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionNetworkID = dto.ProductVersionNetworkID;
        vm.Notes = dto.Notes;
        vm.Network = dto.Network.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the network edit form with the raw NetworkID.
    /// </summary>
    public static Products.ProductVersionNetwork.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionNetwork.DetailsModel dto, int productID, Products.ProductVersionNetwork.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.NetworkID = dto.NetworkID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionNetworkID = dto.ProductVersionNetworkID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the network key and notes for a new link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionNetwork.CreateModel ToCreateDto(this Products.ProductVersionNetwork.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionNetwork.CreateModel()
        {
            NetworkID = vm.NetworkID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Same two fields as create for an update.
    /// </summary>
    public static Shared.Model.Products.ProductVersionNetwork.UpdateModel ToUpdateDto(this Products.ProductVersionNetwork.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionNetwork.UpdateModel()
        {
            NetworkID = vm.NetworkID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates a notes row. This family has no lookup; its content is the Notes text itself.
    /// </summary>
    public static Products.ProductVersionNotes.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionNotes.SummaryModel dto, int productID, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionNotes.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionNotesID = dto.ProductVersionNotesID,
            Notes = dto.Notes
        };
    }

    /// <summary>
    /// Refreshes an existing notes row and returns the same instance.
    /// </summary>
    public static Products.ProductVersionNotes.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionNotes.DetailsModel dto, int productID,
        Products.ProductVersionNotes.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionNotesID = dto.ProductVersionNotesID;
        vm.Notes = dto.Notes;

        return vm;
    }

    /// <summary>
    /// The details view adds SortOrder, which the summary shapes do not carry.
    /// </summary>
    public static Products.ProductVersionNotes.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionNotes.DetailsModel dto, int productID,
        Products.ProductVersionNotes.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionNotesID = dto.ProductVersionNotesID;
        vm.Notes = dto.Notes;
        vm.SortOrder = dto.SortOrder;

        return vm;
    }

    /// <summary>
    /// Loads the notes edit form, including SortOrder so the position can be edited with the text.
    /// </summary>
    public static Products.ProductVersionNotes.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionNotes.DetailsModel dto, int productID,
        Products.ProductVersionNotes.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionNotesID = dto.ProductVersionNotesID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.SortOrder = dto.SortOrder;

        return vm;
    }

    /// <summary>
    /// Sends the text and its SortOrder for a new notes entry.
    /// </summary>
    public static Shared.Model.Products.ProductVersionNotes.CreateModel ToCreateDto(this Products.ProductVersionNotes.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionNotes.CreateModel()
        {
            Notes = vm.Notes,
            SortOrder = vm.SortOrder
        };
    }

    /// <summary>
    /// Same two fields as create, so editing can change both the text and the order.
    /// </summary>
    public static Shared.Model.Products.ProductVersionNotes.UpdateModel ToUpdateDto(this Products.ProductVersionNotes.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionNotes.UpdateModel()
        {
            Notes = vm.Notes,
            SortOrder = vm.SortOrder
        };
    }

    /// <summary>
    /// Creates an optional product row with the optional product lookup nested.
    /// </summary>
    public static Products.ProductVersionOptionalProduct.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionOptionalProduct.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionOptionalProduct.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionOptionalProductID = dto.ProductVersionOptionalProductID,
            OptionalProduct = dto.OptionalProduct.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing optional product row in place.
    /// </summary>
    public static Products.ProductVersionOptionalProduct.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionOptionalProduct.DetailsModel dto, int productID,
        Products.ProductVersionOptionalProduct.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionOptionalProductID = dto.ProductVersionOptionalProductID;
        vm.OptionalProduct = dto.OptionalProduct.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the optional product details view with Notes and the nested lookup.
    /// </summary>
    public static Products.ProductVersionOptionalProduct.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionOptionalProduct.DetailsModel dto, int productID,
        Products.ProductVersionOptionalProduct.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionOptionalProductID = dto.ProductVersionOptionalProductID;
        vm.Notes = dto.Notes;
        vm.OptionalProduct = dto.OptionalProduct.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the edit form with the raw OptionalProductID.
    /// </summary>
    public static Products.ProductVersionOptionalProduct.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionOptionalProduct.DetailsModel dto, int productID,
        Products.ProductVersionOptionalProduct.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.OptionalProductID = dto.OptionalProductID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionOptionalProductID = dto.ProductVersionOptionalProductID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the optional product key and notes for a new link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionOptionalProduct.CreateModel ToCreateDto(
        this Products.ProductVersionOptionalProduct.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionOptionalProduct.CreateModel
        {
            OptionalProductID = vm.OptionalProductID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Same two fields as create for an update.
    /// </summary>
    public static Shared.Model.Products.ProductVersionOptionalProduct.UpdateModel ToUpdateDto(
        this Products.ProductVersionOptionalProduct.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionOptionalProduct.UpdateModel
        {
            OptionalProductID = vm.OptionalProductID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates a remote client technology application publishing row, nesting the publishing
    /// product lookup and taking productID from the argument.
    /// </summary>
    public static Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.SummaryModel dto,
        int productID, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionRemoteClientTechnologyApplicationPublishingProductID = dto.ProductVersionRemoteClientTechnologyApplicationPublishingProductID,
            ApplicationPublishingProduct = dto.ApplicationPublishingProduct.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing application publishing row and returns it.
    /// </summary>
    public static Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.DetailsModel dto,
        int productID, Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionRemoteClientTechnologyApplicationPublishingProductID = dto.ProductVersionRemoteClientTechnologyApplicationPublishingProductID;
        vm.ApplicationPublishingProduct = dto.ApplicationPublishingProduct.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the application publishing details view with Notes and the nested lookup.
    /// </summary>
    public static Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.DetailsModel dto,
        int productID, Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionRemoteClientTechnologyApplicationPublishingProductID = dto.ProductVersionRemoteClientTechnologyApplicationPublishingProductID;
        vm.Notes = dto.Notes;
        vm.ApplicationPublishingProduct = dto.ApplicationPublishingProduct.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the edit form with the raw ApplicationPublishingProductID.
    /// </summary>
    public static Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.DetailsModel dto,
        int productID, Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ApplicationPublishingProductID = dto.ApplicationPublishingProductID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionRemoteClientTechnologyApplicationPublishingProductID = dto.ProductVersionRemoteClientTechnologyApplicationPublishingProductID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the publishing product key and notes for a new link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.CreateModel ToCreateDto(
        this Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.CreateViewModel vm)
        
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.CreateModel
        {
            ApplicationPublishingProductID = vm.ApplicationPublishingProductID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Same two fields as create for an update.
    /// </summary>
    public static Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.UpdateModel ToUpdateDto(
        this Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.UpdateModel
        {
            ApplicationPublishingProductID = vm.ApplicationPublishingProductID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates a remote client technology DBMS row through the shared Dbms lookup mapper.
    /// </summary>
    public static Products.ProductVersionRemoteClientTechnologyDbms.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionRemoteClientTechnologyDbms.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionRemoteClientTechnologyDbmsID = dto.ProductVersionRemoteClientTechnologyDbmsID,
            Dbms = dto.Dbms.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing remote client technology DBMS row in place.
    /// </summary>
    public static Products.ProductVersionRemoteClientTechnologyDbms.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms.DetailsModel dto, int productID,
        Products.ProductVersionRemoteClientTechnologyDbms.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionRemoteClientTechnologyDbmsID = dto.ProductVersionRemoteClientTechnologyDbmsID;
        vm.Dbms = dto.Dbms.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the details view with Notes and the nested DBMS.
    /// </summary>
    public static Products.ProductVersionRemoteClientTechnologyDbms.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms.DetailsModel dto, int productID,
        Products.ProductVersionRemoteClientTechnologyDbms.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionRemoteClientTechnologyDbmsID = dto.ProductVersionRemoteClientTechnologyDbmsID;
        vm.Notes = dto.Notes;
        vm.Dbms = dto.Dbms.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the edit form with the raw DbmsID.
    /// </summary>
    public static Products.ProductVersionRemoteClientTechnologyDbms.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms.DetailsModel dto, int productID,
        Products.ProductVersionRemoteClientTechnologyDbms.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.DbmsID = dto.DbmsID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionRemoteClientTechnologyDbmsID = dto.ProductVersionRemoteClientTechnologyDbmsID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the DBMS key and notes for a new remote client technology link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms.CreateModel ToCreateDto(
        this Products.ProductVersionRemoteClientTechnologyDbms.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms.CreateModel
        {
            DbmsID = vm.DbmsID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Same two fields as create for an update.
    /// </summary>
    public static Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms.UpdateModel ToUpdateDto(
        this Products.ProductVersionRemoteClientTechnologyDbms.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms.UpdateModel
        {
            DbmsID = vm.DbmsID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates a remote client technology operating system row through the shared OS lookup mapper.
    /// </summary>
    public static Products.ProductVersionRemoteClientTechnologyOperatingSystem.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionRemoteClientTechnologyOperatingSystem.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionRemoteClientTechnologyOperatingSystemID
                = dto.ProductVersionRemoteClientTechnologyOperatingSystemID,
            OperatingSystem = dto.OperatingSystem.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing remote client technology OS row and returns it.
    /// </summary>
    public static Products.ProductVersionRemoteClientTechnologyOperatingSystem.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem.DetailsModel dto, int productID,
        Products.ProductVersionRemoteClientTechnologyOperatingSystem.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionRemoteClientTechnologyOperatingSystemID =
            dto.ProductVersionRemoteClientTechnologyOperatingSystemID;
        vm.OperatingSystem = dto.OperatingSystem.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the details view with Notes and the nested OS.
    /// </summary>
    public static Products.ProductVersionRemoteClientTechnologyOperatingSystem.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem.DetailsModel dto, int productID,
        Products.ProductVersionRemoteClientTechnologyOperatingSystem.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionRemoteClientTechnologyOperatingSystemID =
            dto.ProductVersionRemoteClientTechnologyOperatingSystemID;
        vm.Notes = dto.Notes;
        vm.OperatingSystem = dto.OperatingSystem.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the edit form with OperatingSystemID as a key.
    /// </summary>
    public static Products.ProductVersionRemoteClientTechnologyOperatingSystem.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem.DetailsModel dto,
        int productID, Products.ProductVersionRemoteClientTechnologyOperatingSystem.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.OperatingSystemID = dto.OperatingSystemID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionRemoteClientTechnologyOperatingSystemID =
            dto.ProductVersionRemoteClientTechnologyOperatingSystemID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the OS key and notes for a new remote client technology link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem.CreateModel ToCreateDto(
        this Products.ProductVersionRemoteClientTechnologyOperatingSystem.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem.CreateModel
        {
            OperatingSystemID = vm.OperatingSystemID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Same two fields as create for an update.
    /// </summary>
    public static Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem.UpdateModel ToUpdateDto(
        this Products.ProductVersionRemoteClientTechnologyOperatingSystem.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem.UpdateModel
        {
            OperatingSystemID = vm.OperatingSystemID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates a revision row with its Notes and RevisionDT. This family nests no lookup.
    /// </summary>
    public static Products.ProductVersionRevision.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionRevision.SummaryModel dto, int productID, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionRevision.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionRevisionID = dto.ProductVersionRevisionID,
            Notes = dto.Notes,
            RevisionDT = dto.RevisionDT
        };
    }

    /// <summary>
    /// Refreshes an existing revision row in place.
    /// </summary>
    public static Products.ProductVersionRevision.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionRevision.DetailsModel dto, int productID, Products.ProductVersionRevision.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionRevisionID = dto.ProductVersionRevisionID;
        vm.Notes = dto.Notes;
        vm.RevisionDT = dto.RevisionDT;

        return vm;
    }

    /// <summary>
    /// The details view adds IsSystem and RevisedBy to the summary fields.
    /// </summary>
    public static Products.ProductVersionRevision.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionRevision.DetailsModel dto, int productID,
        Products.ProductVersionRevision.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionRevisionID = dto.ProductVersionRevisionID;
        vm.IsSystem = dto.IsSystem;
        vm.Notes = dto.Notes;
        vm.RevisedBy = dto.RevisedBy;
        vm.RevisionDT = dto.RevisionDT;

        return vm;
    }

    /// <summary>
    /// Loads all editable revision fields, including the author and the system flag, into the edit
    /// form.
    /// </summary>
    public static Products.ProductVersionRevision.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionRevision.DetailsModel dto, int productID, Products.ProductVersionRevision.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionRevisionID = dto.ProductVersionRevisionID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.IsSystem = dto.IsSystem;
        vm.Notes = dto.Notes;
        vm.RevisedBy = dto.RevisedBy;
        vm.RevisionDT = dto.RevisionDT;

        return vm;
    }

    /// <summary>
    /// Sends the revision fields. An unset date is filled at conversion time.
    /// </summary>
    public static Shared.Model.Products.ProductVersionRevision.CreateModel ToCreateDto(this Products.ProductVersionRevision.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionRevision.CreateModel()
        {
            IsSystem = vm.IsSystem,
            Notes = vm.Notes,
            RevisedBy = vm.RevisedBy,
            RevisionDT = vm.RevisionDT ?? DateTime.UtcNow
        };
    }

    /// <summary>
    /// Update uses the same rule as create: a cleared date becomes the current UTC time rather than
    /// null, so an update can never clear the revision date.
    /// </summary>
    public static Shared.Model.Products.ProductVersionRevision.UpdateModel ToUpdateDto(this Products.ProductVersionRevision.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionRevision.UpdateModel()
        {
            IsSystem = vm.IsSystem,
            Notes = vm.Notes,
            RevisedBy = vm.RevisedBy,
            RevisionDT = vm.RevisionDT ?? DateTime.UtcNow
        };
    }

    /// <summary>
    /// Creates a virtualization row; the nested lookup is labelled by its Product field.
    /// </summary>
    public static Products.ProductVersionVirtualization.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionVirtualization.SummaryModel dto, int productID, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionVirtualization.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionVirtualizationID = dto.ProductVersionVirtualizationID,
            Virtualization = dto.Virtualization.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing virtualization row and returns it.
    /// </summary>
    public static Products.ProductVersionVirtualization.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionVirtualization.DetailsModel dto, int productID,
        Products.ProductVersionVirtualization.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionVirtualizationID = dto.ProductVersionVirtualizationID;
        vm.Virtualization = dto.Virtualization.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the virtualization details view with Notes and the nested lookup.
    /// </summary>
    public static Products.ProductVersionVirtualization.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionVirtualization.DetailsModel dto, int productID,
        Products.ProductVersionVirtualization.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionVirtualizationID = dto.ProductVersionVirtualizationID;
        vm.Notes = dto.Notes;
        vm.Virtualization = dto.Virtualization.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the edit form with the raw VirtualizationID.
    /// </summary>
    public static Products.ProductVersionVirtualization.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Products.ProductVersionVirtualization.DetailsModel dto, int productID,
        Products.ProductVersionVirtualization.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.VirtualizationID = dto.VirtualizationID;
        vm.Notes = dto.Notes;
        vm.ProductID = productID;
        vm.ProductVersionVirtualizationID = dto.ProductVersionVirtualizationID;
        vm.ProductVersionID = dto.ProductVersionID;

        return vm;
    }

    /// <summary>
    /// Sends the virtualization key and notes for a new link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionVirtualization.CreateModel ToCreateDto(this Products.ProductVersionVirtualization.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionVirtualization.CreateModel()
        {
            VirtualizationID = vm.VirtualizationID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Same two fields as create for an update.
    /// </summary>
    public static Shared.Model.Products.ProductVersionVirtualization.UpdateModel ToUpdateDto(this Products.ProductVersionVirtualization.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionVirtualization.UpdateModel()
        {
            VirtualizationID = vm.VirtualizationID,
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Maps a role with its help text. No modal service is involved, so it can be nested by the
    /// user role mappers, which also take none.
    /// </summary>
    public static Security.Role.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Security.Role.SummaryModel dto)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Security.Role.SummaryViewModel
        {
            RoleID = dto.RoleID,
            Name = dto.Name, 
            AuthorizationHelpText = dto.AuthorizationHelpText
        };
    }

    /// <summary>
    /// Creates a user summary with the modal service passed to its constructor.
    /// </summary>
    public static Security.User.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Security.User.SummaryModel dto, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Security.User.SummaryViewModel(modalService)
        {
            UserID = dto.UserID,
            Name = dto.Name
        };
    }

    /// <summary>
    /// Refreshes an existing user summary with the key and name and returns it.
    /// </summary>
    public static Security.User.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Security.User.DetailsModel dto, Security.User.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.UserID = dto.UserID;
        vm.Name = dto.Name;

        return vm;
    }

    /// <summary>
    /// Fills user details in place. Roles are mapped without the modal service and Products with
    /// it, and each list is materialised by ToList, so any earlier list on the instance is
    /// replaced.
    /// </summary>
    public static Security.User.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Security.User.DetailsModel dto, Security.User.DetailsViewModel vm, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.UserID = dto.UserID;
        vm.Name = dto.Name;
        vm.Roles = dto.Roles.Select(x => x.ToSummaryViewModel()).ToList();
        vm.Products = dto.Products.Select(x => x.ToSummaryViewModel(modalService)).ToList();

        return vm;
    }

    /// <summary>
    /// Loads the user edit form with the key and name only.
    /// </summary>
    public static Security.User.UpdateViewModel ToUpdateViewModel(
        this Shared.Model.Security.User.DetailsModel dto, Security.User.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.UserID = dto.UserID;
        vm.Name = dto.Name;

        return vm;
    }

    /// <summary>
    /// A new user is created from the name alone.
    /// </summary>
    public static Shared.Model.Security.User.CreateModel ToCreateDto(this Security.User.CreateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Security.User.CreateModel
        {
            Name = vm.Name
        };
    }

    /// <summary>
    /// The update model carries only the name; the user key stays on the view model.
    /// </summary>
    public static Shared.Model.Security.User.UpdateModel ToUpdateDto(this Security.User.UpdateViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Security.User.UpdateModel
        {
            Name = vm.Name
        };
    }

    /// <summary>
    /// Maps a user role link, nesting the role summary. No modal service is needed anywhere in this
    /// chain.
    /// </summary>
    public static Security.UserRole.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Security.UserRole.SummaryModel dto)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Security.UserRole.SummaryViewModel()
        {
            UserRoleID = dto.UserRoleID,
            UserID = dto.UserID,
            RoleID = dto.RoleID,
            Role = dto.Role.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Same output shape as the summary overload, read from a details model.
    /// </summary>
    public static Security.UserRole.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Security.UserRole.DetailsModel dto)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Security.UserRole.SummaryViewModel()
        {
            UserRoleID = dto.UserRoleID,
            UserID = dto.UserID,
            RoleID = dto.RoleID,
            Role = dto.Role.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Builds a role checkbox row. IsInRole reflects the user's current membership, and ToUpdateDto
    /// sends it back.
    /// </summary>
    public static Security.UserRole.ConfigureViewModel ToConfigureViewModel(
        this Shared.Model.Security.UserRole.ConfigureModel dto)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Security.UserRole.ConfigureViewModel
        {
            UserID = dto.UserID,
            RoleID = dto.RoleID,
            IsInRole = dto.IsInRole,
            Role = dto.Role.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// The name says update but it returns an upsert model with only RoleID and IsInRole. The user
    /// is not included, so the caller must target the user separately.
    /// </summary>
    public static Shared.Model.Security.UserRole.UpsertModel ToUpdateDto(this Security.UserRole.ConfigureViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Security.UserRole.UpsertModel
        {
            RoleID = vm.RoleID,
            IsInRole = vm.IsInRole
        };
    }

    /// <summary>
    /// Maps a user product link. The nested product is built through the product summary overload,
    /// which needs the modal service. IsProductReviewer is not part of this summary shape.
    /// </summary>
    public static Security.UserProduct.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Security.UserProduct.SummaryModel dto, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Security.UserProduct.SummaryViewModel()
        {
            UserProductID = dto.UserProductID,
            UserID = dto.UserID,
            ProductID = dto.ProductID,
            IsProductAdministrator = dto.IsProductAdministrator,
            Product = dto.Product.ToSummaryViewModel(modalService)
        };
    }

    /// <summary>
    /// Same output as the summary overload, read from a details model.
    /// </summary>
    public static Security.UserProduct.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Security.UserProduct.DetailsModel dto, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Security.UserProduct.SummaryViewModel()
        {
            UserProductID = dto.UserProductID,
            UserID = dto.UserID,
            ProductID = dto.ProductID,
            IsProductAdministrator = dto.IsProductAdministrator,
            Product = dto.Product.ToSummaryViewModel(modalService)
        };
    }

    public static Security.UserProduct.ConfigureViewModel ToConfigureViewModel(
        this Shared.Model.Security.UserProduct.ConfigureModel dto, IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        // The configure row carries both IsProductReviewer and IsProductAdministrator so either
        // flag can be toggled independently.
        return new Security.UserProduct.ConfigureViewModel
        {
            UserID = dto.UserID,
            ProductID = dto.ProductID,
            IsProductReviewer = dto.IsProductReviewer,
            IsProductAdministrator = dto.IsProductAdministrator,
            Product = dto.Product.ToSummaryViewModel(modalService)
        };
    }

    /// <summary>
    /// Sends the product key and both flags; the user key is not part of the upsert model.
    /// </summary>
    public static Shared.Model.Security.UserProduct.UpsertModel ToUpdateDto(this Security.UserProduct.ConfigureViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Security.UserProduct.UpsertModel
        {
            ProductID = vm.ProductID,
            IsProductReviewer = vm.IsProductReviewer,
            IsProductAdministrator = vm.IsProductAdministrator
        };
    }

    /// <summary>
    /// Mobile junctions are keyed by the lookup id itself, here MobileBESLicenseID, rather than a
    /// separate junction id. productID still comes from the argument.
    /// </summary>
    public static Products.ProductVersionMobileBESLicense.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileBESLicense.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileBESLicense.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            MobileBESLicenseID = dto.MobileBESLicenseID,
            MobileBESLicense = dto.MobileBESLicense.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Creates the same summary shape from a details model. There are two details overloads, split
    /// by the modal service or the existing view model in the final argument.
    /// </summary>
    public static Products.ProductVersionMobileBESLicense.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileBESLicense.DetailsModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileBESLicense.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            MobileBESLicenseID = dto.MobileBESLicenseID,
            MobileBESLicense = dto.MobileBESLicense.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing BES license row in place and returns it.
    /// </summary>
    public static Products.ProductVersionMobileBESLicense.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileBESLicense.DetailsModel dto, int productID,
        Products.ProductVersionMobileBESLicense.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileBESLicenseID = dto.MobileBESLicenseID;
        vm.MobileBESLicense = dto.MobileBESLicense.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the BES license details view with Notes and the nested lookup.
    /// </summary>
    public static Products.ProductVersionMobileBESLicense.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionMobileBESLicense.DetailsModel dto, int productID,
        Products.ProductVersionMobileBESLicense.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileBESLicenseID = dto.MobileBESLicenseID;
        vm.Notes = dto.Notes;
        vm.MobileBESLicense = dto.MobileBESLicense.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the upsert form with the keys and notes. The matching upsert model sends only Notes,
    /// so the keys must travel with the request by other means.
    /// </summary>
    public static Products.ProductVersionMobileBESLicense.UpsertViewModel ToUpsertViewModel(
        this Shared.Model.Products.ProductVersionMobileBESLicense.DetailsModel dto, int productID,
        Products.ProductVersionMobileBESLicense.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileBESLicenseID = dto.MobileBESLicenseID;
        vm.Notes = dto.Notes;

        return vm;
    }

    /// <summary>
    /// Only Notes is sent, so which version and which license it applies to must come from the
    /// caller.
    /// </summary>
    public static Shared.Model.Products.ProductVersionMobileBESLicense.UpsertModel ToUpsertDto(
        this Products.ProductVersionMobileBESLicense.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionMobileBESLicense.UpsertModel
        {
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates a mobile browser row keyed by MobileBrowserID, with the browser lookup nested.
    /// </summary>
    public static Products.ProductVersionMobileBrowser.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileBrowser.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileBrowser.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            MobileBrowserID = dto.MobileBrowserID,
            MobileBrowser = dto.MobileBrowser.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Creates the same summary from a details model, constructing a new view model with the modal
    /// service.
    /// </summary>
    public static Products.ProductVersionMobileBrowser.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileBrowser.DetailsModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileBrowser.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            MobileBrowserID = dto.MobileBrowserID,
            MobileBrowser = dto.MobileBrowser.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing mobile browser row in place.
    /// </summary>
    public static Products.ProductVersionMobileBrowser.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileBrowser.DetailsModel dto, int productID,
        Products.ProductVersionMobileBrowser.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileBrowserID = dto.MobileBrowserID;
        vm.MobileBrowser = dto.MobileBrowser.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the mobile browser details view with Notes and the nested lookup.
    /// </summary>
    public static Products.ProductVersionMobileBrowser.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionMobileBrowser.DetailsModel dto, int productID,
        Products.ProductVersionMobileBrowser.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileBrowserID = dto.MobileBrowserID;
        vm.Notes = dto.Notes;
        vm.MobileBrowser = dto.MobileBrowser.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the upsert form with the keys and notes.
    /// </summary>
    public static Products.ProductVersionMobileBrowser.UpsertViewModel ToUpsertViewModel(
        this Shared.Model.Products.ProductVersionMobileBrowser.DetailsModel dto, int productID,
        Products.ProductVersionMobileBrowser.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileBrowserID = dto.MobileBrowserID;
        vm.Notes = dto.Notes;

        return vm;
    }

    /// <summary>
    /// Sends only Notes; the target version and browser are not in the model.
    /// </summary>
    public static Shared.Model.Products.ProductVersionMobileBrowser.UpsertModel ToUpsertDto(
        this Products.ProductVersionMobileBrowser.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionMobileBrowser.UpsertModel
        {
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates a mobile network row keyed by MobileNetworkID, with the network lookup nested.
    /// </summary>
    public static Products.ProductVersionMobileNetwork.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileNetwork.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileNetwork.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            MobileNetworkID = dto.MobileNetworkID,
            MobileNetwork = dto.MobileNetwork.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Creates the same summary from a details model with the modal service.
    /// </summary>
    public static Products.ProductVersionMobileNetwork.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileNetwork.DetailsModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileNetwork.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            MobileNetworkID = dto.MobileNetworkID,
            MobileNetwork = dto.MobileNetwork.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing mobile network row and returns it.
    /// </summary>
    public static Products.ProductVersionMobileNetwork.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileNetwork.DetailsModel dto, int productID,
        Products.ProductVersionMobileNetwork.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileNetworkID = dto.MobileNetworkID;
        vm.MobileNetwork = dto.MobileNetwork.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the mobile network details view with Notes and the nested lookup.
    /// </summary>
    public static Products.ProductVersionMobileNetwork.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionMobileNetwork.DetailsModel dto, int productID,
        Products.ProductVersionMobileNetwork.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileNetworkID = dto.MobileNetworkID;
        vm.Notes = dto.Notes;
        vm.MobileNetwork = dto.MobileNetwork.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the upsert form with the keys and notes.
    /// </summary>
    public static Products.ProductVersionMobileNetwork.UpsertViewModel ToUpsertViewModel(
        this Shared.Model.Products.ProductVersionMobileNetwork.DetailsModel dto, int productID,
        Products.ProductVersionMobileNetwork.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileNetworkID = dto.MobileNetworkID;
        vm.Notes = dto.Notes;

        return vm;
    }

    /// <summary>
    /// Sends only Notes for the mobile network link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionMobileNetwork.UpsertModel ToUpsertDto(
        this Products.ProductVersionMobileNetwork.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionMobileNetwork.UpsertModel
        {
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// The offline note family, unlike the other mobile families, has its own
    /// ProductVersionMobileOfflineNetworkNoteID key and no nested lookup.
    /// </summary>
    public static Products.ProductVersionMobileOfflineNetworkNote.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileOfflineNetworkNote.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileOfflineNetworkNote.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionMobileOfflineNetworkNoteID = dto.ProductVersionMobileOfflineNetworkNoteID,
            Notes = dto.Notes
        };
    }

    /// <summary>
    /// Creates the same summary from a details model with the modal service.
    /// </summary>
    public static Products.ProductVersionMobileOfflineNetworkNote.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileOfflineNetworkNote.DetailsModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileOfflineNetworkNote.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            ProductVersionMobileOfflineNetworkNoteID = dto.ProductVersionMobileOfflineNetworkNoteID,
            Notes = dto.Notes
        };
    }

    /// <summary>
    /// Refreshes an existing offline note row in place.
    /// </summary>
    public static Products.ProductVersionMobileOfflineNetworkNote.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileOfflineNetworkNote.DetailsModel dto, int productID,
        Products.ProductVersionMobileOfflineNetworkNote.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionMobileOfflineNetworkNoteID = dto.ProductVersionMobileOfflineNetworkNoteID;
        vm.Notes = dto.Notes;

        return vm;
    }

    /// <summary>
    /// The details view adds DisconnectSpt, which the summary shapes leave out.
    /// </summary>
    public static Products.ProductVersionMobileOfflineNetworkNote.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionMobileOfflineNetworkNote.DetailsModel dto, int productID,
        Products.ProductVersionMobileOfflineNetworkNote.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionMobileOfflineNetworkNoteID = dto.ProductVersionMobileOfflineNetworkNoteID;
        vm.Notes = dto.Notes;
        vm.DisconnectSpt = dto.DisconnectSpt;

        return vm;
    }

    /// <summary>
    /// Loads the upsert form including DisconnectSpt, so the value round-trips with the notes.
    /// </summary>
    public static Products.ProductVersionMobileOfflineNetworkNote.UpsertViewModel ToUpsertViewModel(
        this Shared.Model.Products.ProductVersionMobileOfflineNetworkNote.DetailsModel dto, int productID,
        Products.ProductVersionMobileOfflineNetworkNote.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.ProductVersionMobileOfflineNetworkNoteID = dto.ProductVersionMobileOfflineNetworkNoteID;
        vm.Notes = dto.Notes;
        vm.DisconnectSpt = dto.DisconnectSpt;

        return vm;
    }

    /// <summary>
    /// Sends Notes and DisconnectSpt; this is the only mobile upsert model here with a second
    /// field.
    /// </summary>
    public static Shared.Model.Products.ProductVersionMobileOfflineNetworkNote.UpsertModel ToUpsertDto(
        this Products.ProductVersionMobileOfflineNetworkNote.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionMobileOfflineNetworkNote.UpsertModel
        {
            Notes = vm.Notes,
            DisconnectSpt = vm.DisconnectSpt
        };
    }

    /// <summary>
    /// Creates a mobile operating system row keyed by MobileOperatingSystemID, with the mobile OS
    /// lookup nested.
    /// </summary>
    public static Products.ProductVersionMobileOperatingSystem.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileOperatingSystem.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileOperatingSystem.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            MobileOperatingSystemID = dto.MobileOperatingSystemID,
            MobileOperatingSystem = dto.MobileOperatingSystem.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Creates the same summary from a details model with the modal service.
    /// </summary>
    public static Products.ProductVersionMobileOperatingSystem.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileOperatingSystem.DetailsModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileOperatingSystem.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            MobileOperatingSystemID = dto.MobileOperatingSystemID,
            MobileOperatingSystem = dto.MobileOperatingSystem.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing mobile OS row and returns it.
    /// </summary>
    public static Products.ProductVersionMobileOperatingSystem.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileOperatingSystem.DetailsModel dto, int productID,
        Products.ProductVersionMobileOperatingSystem.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileOperatingSystemID = dto.MobileOperatingSystemID;
        vm.MobileOperatingSystem = dto.MobileOperatingSystem.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the mobile OS details view with Notes and the nested lookup.
    /// </summary>
    public static Products.ProductVersionMobileOperatingSystem.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionMobileOperatingSystem.DetailsModel dto, int productID,
        Products.ProductVersionMobileOperatingSystem.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileOperatingSystemID = dto.MobileOperatingSystemID;
        vm.Notes = dto.Notes;
        vm.MobileOperatingSystem = dto.MobileOperatingSystem.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the upsert form with the keys and notes.
    /// </summary>
    public static Products.ProductVersionMobileOperatingSystem.UpsertViewModel ToUpsertViewModel(
        this Shared.Model.Products.ProductVersionMobileOperatingSystem.DetailsModel dto, int productID,
        Products.ProductVersionMobileOperatingSystem.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileOperatingSystemID = dto.MobileOperatingSystemID;
        vm.Notes = dto.Notes;

        return vm;
    }

    /// <summary>
    /// Sends only Notes for the mobile OS link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionMobileOperatingSystem.UpsertModel ToUpsertDto(
        this Products.ProductVersionMobileOperatingSystem.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionMobileOperatingSystem.UpsertModel
        {
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates a mobile requirement row keyed by MobileRequirementID, with the requirement lookup
    /// nested.
    /// </summary>
    public static Products.ProductVersionMobileRequirement.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileRequirement.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileRequirement.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            MobileRequirementID = dto.MobileRequirementID,
            MobileRequirement = dto.MobileRequirement.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Creates the same summary from a details model with the modal service.
    /// </summary>
    public static Products.ProductVersionMobileRequirement.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileRequirement.DetailsModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileRequirement.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            MobileRequirementID = dto.MobileRequirementID,
            MobileRequirement = dto.MobileRequirement.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing mobile requirement row in place.
    /// </summary>
    public static Products.ProductVersionMobileRequirement.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileRequirement.DetailsModel dto, int productID,
        Products.ProductVersionMobileRequirement.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileRequirementID = dto.MobileRequirementID;
        vm.MobileRequirement = dto.MobileRequirement.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the mobile requirement details view with Notes and the nested lookup.
    /// </summary>
    public static Products.ProductVersionMobileRequirement.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionMobileRequirement.DetailsModel dto, int productID,
        Products.ProductVersionMobileRequirement.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileRequirementID = dto.MobileRequirementID;
        vm.Notes = dto.Notes;
        vm.MobileRequirement = dto.MobileRequirement.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the upsert form with the keys and notes.
    /// </summary>
    public static Products.ProductVersionMobileRequirement.UpsertViewModel ToUpsertViewModel(
        this Shared.Model.Products.ProductVersionMobileRequirement.DetailsModel dto, int productID,
        Products.ProductVersionMobileRequirement.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileRequirementID = dto.MobileRequirementID;
        vm.Notes = dto.Notes;

        return vm;
    }

    /// <summary>
    /// Sends only Notes for the mobile requirement link.
    /// </summary>
    public static Shared.Model.Products.ProductVersionMobileRequirement.UpsertModel ToUpsertDto(
        this Products.ProductVersionMobileRequirement.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionMobileRequirement.UpsertModel
        {
            Notes = vm.Notes
        };
    }

    /// <summary>
    /// Creates a whitelisted device row keyed by MobileWhitelistDeviceID, with the device lookup
    /// nested.
    /// </summary>
    public static Products.ProductVersionMobileWhitelistDevice.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileWhitelistDevice.SummaryModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileWhitelistDevice.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            MobileWhitelistDeviceID = dto.MobileWhitelistDeviceID,
            MobileWhitelistDevice = dto.MobileWhitelistDevice.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Creates the same summary from a details model with the modal service.
    /// </summary>
    public static Products.ProductVersionMobileWhitelistDevice.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileWhitelistDevice.DetailsModel dto, int productID,
        IModalService modalService)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        return new Products.ProductVersionMobileWhitelistDevice.SummaryViewModel(modalService)
        {
            ProductID = productID,
            ProductVersionID = dto.ProductVersionID,
            MobileWhitelistDeviceID = dto.MobileWhitelistDeviceID,
            MobileWhitelistDevice = dto.MobileWhitelistDevice.ToSummaryViewModel()
        };
    }

    /// <summary>
    /// Refreshes an existing whitelisted device row and returns it.
    /// </summary>
    public static Products.ProductVersionMobileWhitelistDevice.SummaryViewModel ToSummaryViewModel(
        this Shared.Model.Products.ProductVersionMobileWhitelistDevice.DetailsModel dto, int productID,
        Products.ProductVersionMobileWhitelistDevice.SummaryViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileWhitelistDeviceID = dto.MobileWhitelistDeviceID;
        vm.MobileWhitelistDevice = dto.MobileWhitelistDevice.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Fills the whitelisted device details view with Notes and the nested lookup.
    /// </summary>
    public static Products.ProductVersionMobileWhitelistDevice.DetailsViewModel ToDetailsViewModel(
        this Shared.Model.Products.ProductVersionMobileWhitelistDevice.DetailsModel dto, int productID,
        Products.ProductVersionMobileWhitelistDevice.DetailsViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileWhitelistDeviceID = dto.MobileWhitelistDeviceID;
        vm.Notes = dto.Notes;
        vm.MobileWhitelistDevice = dto.MobileWhitelistDevice.ToSummaryViewModel();

        return vm;
    }

    /// <summary>
    /// Loads the upsert form with the keys and notes.
    /// </summary>
    public static Products.ProductVersionMobileWhitelistDevice.UpsertViewModel ToUpsertViewModel(
        this Shared.Model.Products.ProductVersionMobileWhitelistDevice.DetailsModel dto, int productID,
        Products.ProductVersionMobileWhitelistDevice.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(dto);
        Guards.NullArgument.ThrowIfNull(vm);

        vm.ProductID = productID;
        vm.ProductVersionID = dto.ProductVersionID;
        vm.MobileWhitelistDeviceID = dto.MobileWhitelistDeviceID;
        vm.Notes = dto.Notes;

        return vm;
    }

    /// <summary>
    /// Sends only Notes for the whitelisted device link; the version and device keys are not in the
    /// model.
    /// </summary>
    public static Shared.Model.Products.ProductVersionMobileWhitelistDevice.UpsertModel ToUpsertDto(
        this Products.ProductVersionMobileWhitelistDevice.UpsertViewModel vm)
    {
        Guards.NullArgument.ThrowIfNull(vm);

        return new Shared.Model.Products.ProductVersionMobileWhitelistDevice.UpsertModel
        {
            Notes = vm.Notes
        };
    }
}
