// Stand-in for the Compatibility Matrix's backend API: the reports and the lifecycle policies search.
using System.Text.Json.Nodes;
using Callisto.CompatibilityMatrix.Shared.Features.LifecyclePoliciesForProducts;
using Callisto.CompatibilityMatrix.Shared.Model.Config.LifecyclePolicy;
using Callisto.CompatibilityMatrix.Shared.Model.Reports;
using LifecyclePolicyForProduct = Callisto.CompatibilityMatrix.Shared.Features.LifecyclePoliciesForProducts.GetLifecyclePoliciesForProductsResponse.LifecyclePoliciesForProduct;
using ProductModel = Callisto.CompatibilityMatrix.Shared.Model.Reports.DependenciesResponse.ProductModel;

namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class ReportRoutes
{
    /// <summary>The version part each report type reads, and the part's name for the dependency's ID.</summary>
    private static readonly Dictionary<ReportType, (string Table, string Key)> DependencyParts = new()
    {
        [ReportType.EnterpriseClientOperatingSystem] = ("ProductVersionEnterpriseClientOperatingSystem", "OperatingSystemID"),
        [ReportType.EnterpriseDatabaseServerDbms] = ("ProductVersionEnterpriseDatabaseServerDbms", "DbmsID"),
        [ReportType.EnterpriseDatabaseServerOperatingSystem] = ("ProductVersionEnterpriseDatabaseServerOperatingSystem", "OperatingSystemID"),
        [ReportType.ApplicationPublishingProduct] = ("ProductVersionRemoteClientTechnologyApplicationPublishingProduct", "ApplicationPublishingProductID"),
        [ReportType.Prerequisites] = ("ProductVersionDependency", "DependencyID"),
    };

    public static void MapReports(this WebApplication app)
    {
        var store = app.Services.GetRequiredService<Store>();

        app.MapGet("reports/version/{productVersionID:int}", (int productVersionID) =>
        {
            if (store.Table("ProductVersion").Find(productVersionID.ToString()) is not { } version)
                return Results.NotFound();

            var report = version.DeepClone().AsObject();
            report["Product"] = Product(store, version["ProductID"]);
            foreach (var property in typeof(VersionResponse).GetProperties().Where(x => x.PropertyType.IsGenericType))
            {
                var item = property.PropertyType.GetGenericArguments()[0];
                var part = item.Namespace!.Split('.').Last();
                if (part.StartsWith("ProductVersion"))
                    report[property.Name] = new JsonArray(store.Table(part).Where("ProductVersionID", productVersionID).Select(x => (JsonNode)store.Join(x, item)).ToArray());
            }

            // A tool group's version lists the tool versions it holds; a tool's version, the tool group versions holding it.
            var toolVersions = store.Table("ProductVersionToolVersion").Rows.Where(x => x["IsMember"]?.GetValue<bool>() != false).ToList();
            report["ToolVersions"] = Versions(store, toolVersions.Where(x => Is(x["ProductVersionID"], productVersionID)).Select(x => x["ToolProductVersionID"]), "Name");
            report["ToolGroupVersionsUsedIn"] = Versions(store, toolVersions.Where(x => Is(x["ToolProductVersionID"], productVersionID)).Select(x => x["ProductVersionID"]), "ToolGroupName");

            return Results.Ok(Store.FromRow(report, typeof(VersionResponse)));
        });

        app.MapPost("reports/dependencies", async (HttpRequest request) =>
        {
            var (body, error) = await Routes.Read(request, typeof(DependenciesRequest));
            if (error is not null)
                return error;

            var query = (DependenciesRequest)body;
            if (!DependencyParts.TryGetValue(query.ReportType, out var part))
                return Results.Text($"Unknown report type {query.ReportType}.", statusCode: StatusCodes.Status400BadRequest);

            var products = store.Table(part.Table).Where(part.Key, query.DependencyID)
                .GroupBy(x => x["ProductVersionID"]!.ToString())
                .Select(uses => (Version: store.Table("ProductVersion").Find(uses.Key), Uses: uses))
                .Where(x => x.Version is not null)
                .GroupBy(x => x.Version["ProductID"]!.ToString())
                .Select(versions => new ProductModel
                {
                    ProductID = int.Parse(versions.Key),
                    Name = store.Table("Product").Find(versions.Key)?["Name"]?.ToString(),
                    Versions = versions.Select(x => new ProductModel.ProductVersionModel
                    {
                        ProductVersionID = int.Parse(x.Uses.Key),
                        Version = x.Version["Version"]?.ToString(),
                        Dependencies = x.Uses.Select(use => new ProductModel.ProductVersionModel.DependencyModel { Notes = use["Notes"]?.ToString() }).ToList(),
                    }).OrderBy(x => x.Version).ToList(),
                })
                .OrderBy(x => x.Name)
                .ToList();
            return Results.Ok(new DependenciesResponse { Products = products });
        });

        app.MapGet("LifecyclePoliciesForProducts/GetSelectableProducts", () =>
            Results.Ok(new GetSelectableProductsResponse(store.Table("Product").Rows
                .Where(x => x["IsToolGroup"]?.GetValue<bool>() != true)
                .Select(x => new GetSelectableProductsResponse.Product(int.Parse(x["ProductID"]!.ToString()), x["Name"]?.ToString()))
                .OrderBy(x => x.Name)
                .ToList())));

        app.MapGet("LifecyclePoliciesForProducts/GetLifecyclePoliciesForProducts", (string productIDs) =>
        {
            var policies = productIDs.Split(',', StringSplitOptions.RemoveEmptyEntries)
                .Select(id => store.Table("Product").Find(id.Trim()))
                .Where(x => x is not null)
                .Select(x => As<Shared.Model.Products.Product.DetailsModel>(x))
                .SelectMany(product => store.Table("ProductVersion").Where("ProductID", product.ProductID)
                    .Select(As<Shared.Model.Products.ProductVersion.DetailsModel>)
                    .OrderBy(x => x.ReleaseDT)
                    .Select(version => LifecyclePolicy(store, product, version)))
                .ToList();
            return Results.Ok(new GetLifecyclePoliciesForProductsResponse { LifecyclePolicies = policies });
        });
    }

    private static LifecyclePolicyForProduct LifecyclePolicy(Store store, Shared.Model.Products.Product.DetailsModel product,
        Shared.Model.Products.ProductVersion.DetailsModel version)
    {
        var policies = store.Table("ProductVersionLifecyclePolicy").Where("ProductVersionID", version.ProductVersionID)
            .Select(As<Shared.Model.Products.ProductVersionLifecyclePolicy.DetailsModel>)
            .ToList();
        DateTime? Until(int lifecyclePolicyID) => policies.FirstOrDefault(x => x.LifecyclePolicyID == lifecyclePolicyID)?.SupportEndDT;

        return new LifecyclePolicyForProduct
        {
            ProductVersionID = version.ProductVersionID,
            Version = version.Version,
            ReleaseDateUtc = version.ReleaseDT,
            IsOnFrequentUpdatesSchedule = policies.Any(x => x.LifecyclePolicyID == LifecyclePolicyIDs.FrequentUpdates),
            FullFixesSupportUntilDateUtc = Until(LifecyclePolicyIDs.FullFixesSupport),
            LongTermFixesSupportUntilDateUtc = Until(LifecyclePolicyIDs.LongTermFixesSupport),
            HasDiscontinuedFixesSupportPolicy = policies.Any(x => x.LifecyclePolicyID == LifecyclePolicyIDs.DiscontinuedFixesSupport),
            Product = new LifecyclePolicyForProduct.ProductInfo
            {
                ProductID = product.ProductID,
                ProductName = product.Name,
                IsDiscontinued = product.IsDiscontinued,
                DiscontinuedDT = product.DiscontinuedDT,
                DiscontinuedAssistanceText = product.DiscontinuedAssistanceText,
            },
        };
    }

    /// <summary>A product's summary: its row with its product type's name.</summary>
    private static JsonObject Product(Store store, JsonNode productID)
    {
        var product = store.Table("Product").Find(productID?.ToString())?.DeepClone().AsObject() ?? new JsonObject();
        product["ProductTypeName"] = store.Table("ProductType").Find(product["ProductTypeID"]?.ToString())?["Name"]?.DeepClone();
        return product;
    }

    /// <summary>The given versions grouped by their product: the product's name under <paramref name="nameField"/> and the version names.</summary>
    private static JsonArray Versions(Store store, IEnumerable<JsonNode> productVersionIDs, string nameField) =>
        new(productVersionIDs
            .Select(id => store.Table("ProductVersion").Find(id?.ToString()))
            .Where(x => x is not null)
            .GroupBy(x => x["ProductID"]!.ToString())
            .Select(versions => (JsonNode)new JsonObject
            {
                ["ToolProductID"] = int.Parse(versions.Key),
                [nameField] = store.Table("Product").Find(versions.Key)?["Name"]?.DeepClone(),
                ["Versions"] = new JsonArray(versions.Select(x => x["Version"]?.DeepClone()).ToArray()),
            })
            .ToArray());

    private static bool Is(JsonNode value, int id) => value?.ToString() == id.ToString();

    private static T As<T>(JsonObject row) => (T)Store.FromRow(row, typeof(T));
}
