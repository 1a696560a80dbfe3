// Stand-in for the Compatibility Matrix's backend API: products, their versions and a version's revisions, notes and tools.
using System.Text.Json.Nodes;
using Product = Callisto.CompatibilityMatrix.Shared.Model.Products.Product;
using ProductTool = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductTool;
using ProductVersion = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion;
using ProductVersionToolVersion = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionToolVersion;

namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class ProductRoutes
{
    public static void MapProducts(this WebApplication app)
    {
        var store = app.Services.GetRequiredService<Store>();
        var products = store.Table("Product");
        var versions = store.Table("ProductVersion");
        var toolVersions = store.Table("ProductVersionToolVersion");

        // A product is a tool group where its row says so or the tool groups list it; its tools are the tool group's products.
        bool IsToolGroup(JsonObject product) => product["IsToolGroup"]?.GetValue<bool>() == true
            || store.Table("ToolGroup", "ProductID").Where("ProductID", product["ProductID"]).Any();
        JsonObject Summary(JsonObject product) => new()
        {
            ["ProductID"] = product["ProductID"]?.DeepClone(),
            ["Name"] = product["Name"]?.DeepClone(),
            ["IsToolGroup"] = IsToolGroup(product),
            ["ProductTypeName"] = store.Table("ProductType").Find(product["ProductTypeID"]?.ToString())?["Name"]?.DeepClone(),
        };
        JsonArray AsArray(IEnumerable<JsonObject> rows) => new(rows.Select(x => (JsonNode)x.DeepClone()).ToArray());
        object ProductDetails(JsonObject product)
        {
            var row = product.DeepClone().AsObject();
            row["IsToolGroup"] = IsToolGroup(product);
            row["Versions"] = AsArray(versions.Where("ProductID", product["ProductID"]));
            return store.Shape(row, typeof(Product.DetailsModel));
        }
        object VersionDetails(JsonObject version)
        {
            var row = version.DeepClone().AsObject();
            row["Product"] = Summary(products.Find(version["ProductID"]!.ToString())!);
            return store.Shape(row, typeof(ProductVersion.DetailsModel));
        }
        JsonObject FindVersion(int productID, int id) =>
            versions.Find(id.ToString()) is { } row && row["ProductID"]?.ToString() == productID.ToString() ? row : null;

        app.MapGet("products", () => Results.Ok(products.Rows.Select(x => store.Shape(Summary(x), typeof(Product.SummaryModel))).ToList()));

        app.MapGet("products/{id:int}", (int id) =>
            products.Find(id.ToString()) is { } row ? Results.Ok(ProductDetails(row)) : Results.NotFound());

        app.MapPost("products", async (HttpRequest request) =>
        {
            var (body, error) = await Routes.Read(request, typeof(Product.CreateModel));
            return error ?? Results.Ok(store.Shape(Summary(products.Add(Store.ToRow(body))), typeof(Product.SummaryModel)));
        });

        app.MapPut("products/{id:int}", async (int id, HttpRequest request) =>
        {
            if (products.Find(id.ToString()) is null)
                return Results.NotFound();

            var (body, error) = await Routes.Read(request, typeof(Product.UpdateModel));
            return error ?? Results.Ok(ProductDetails(products.Update(id.ToString(), Store.ToRow(body))));
        });

        app.MapDelete("products/{id:int}", (int id) =>
        {
            if (!products.Delete(id.ToString()))
                return Results.NotFound();

            versions.Delete(x => x["ProductID"]?.ToString() == id.ToString());
            return Results.NoContent();
        });

        const string VersionsRoute = "products/{productID:int}/versions";

        app.MapGet(VersionsRoute, (int productID) =>
            Results.Ok(versions.Where("ProductID", productID).Select(x => store.Shape(x, typeof(ProductVersion.SummaryModel))).ToList()));

        app.MapGet(VersionsRoute + "/{id:int}", (int productID, int id) =>
            FindVersion(productID, id) is { } row ? Results.Ok(VersionDetails(row)) : Results.NotFound());

        app.MapPost(VersionsRoute, async (int productID, HttpRequest request) =>
        {
            if (products.Find(productID.ToString()) is null)
                return Results.NotFound();

            var (body, error) = await Routes.Read(request, typeof(ProductVersion.CreateModel));
            if (error is not null)
                return error;

            var row = Store.ToRow(body);
            row["ProductID"] = productID;
            return Results.Ok(store.Shape(versions.Add(row), typeof(ProductVersion.SummaryModel)));
        });

        app.MapPut(VersionsRoute + "/{id:int}", async (int productID, int id, HttpRequest request) =>
        {
            if (FindVersion(productID, id) is null)
                return Results.NotFound();

            var (body, error) = await Routes.Read(request, typeof(ProductVersion.UpdateModel));
            return error ?? Results.Ok(VersionDetails(versions.Update(id.ToString(), Store.ToRow(body))));
        });

        app.MapDelete(VersionsRoute + "/{id:int}", (int productID, int id) =>
            FindVersion(productID, id) is not null && versions.Delete(id.ToString()) ? Results.NoContent() : Results.NotFound());

        // A clone is a new version with the same fields and a copy of every part of the version.
        var parts = typeof(Callisto.CompatibilityMatrix.Shared.Result).Assembly.GetTypes()
            .Select(x => x.Namespace ?? string.Empty)
            .Where(x => x.StartsWith("Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion") && !x.EndsWith(".ProductVersion"))
            .Select(x => x[(x.LastIndexOf('.') + 1)..])
            .Distinct()
            .ToList();

        app.MapPost(VersionsRoute + "/{id:int}/clone", (int productID, int id) =>
        {
            if (FindVersion(productID, id) is not { } source)
                return Results.NotFound();

            var copy = versions.Add(source.DeepClone().AsObject());
            foreach (var table in parts.Select(x => (Name: x, Table: store.Table(x))))
                foreach (var row in table.Table.Where("ProductVersionID", id).Select(x => x.DeepClone().AsObject()))
                {
                    row["ProductVersionID"] = copy["ProductVersionID"]!.DeepClone();
                    if (table.Table.IdName == table.Name + "ID")
                        table.Table.Add(row);
                    else
                        table.Table.Put(row, _ => false);
                }
            return Results.Ok(store.Shape(copy, typeof(ProductVersion.SummaryModel)));
        });

        app.MapProductVersionPart("Revision", "revisions");
        app.MapProductVersionPart("Notes", "notes");

        const string VersionRoute = VersionsRoute + "/{productVersionID:int}";

        app.MapGet(VersionRoute + "/tools", (int productID) =>
            Results.Ok(Store.FromRow(new JsonObject
            {
                ["Tools"] = new JsonArray(store.Table("ToolGroupProduct").Where("ProductID", productID)
                    .Select(x => (JsonNode)new JsonObject
                    {
                        ["ID"] = x["ToolProductID"]?.DeepClone(),
                        ["Name"] = products.Find(x["ToolProductID"]?.ToString())?["Name"]?.DeepClone(),
                    }).ToArray()),
            }, typeof(ProductTool.ListResponse))));

        bool IsMember(JsonObject row, int productVersionID, object toolProductVersionID) =>
            row["ProductVersionID"]?.ToString() == productVersionID.ToString() && row["ToolProductVersionID"]?.ToString() == toolProductVersionID.ToString();

        app.MapGet(VersionRoute + "/tool-versions/{toolProductID:int}", (int productVersionID, int toolProductID) =>
            Results.Ok(versions.Where("ProductID", toolProductID).Select(x => new ProductVersionToolVersion.ConfigureModel
            {
                ToolProductVersionID = (int)x["ProductVersionID"]!,
                Version = x["Version"]?.ToString(),
                IsMember = toolVersions.Rows.Any(y => IsMember(y, productVersionID, x["ProductVersionID"])),
            }).ToList()));

        app.MapPut(VersionRoute + "/tool-versions/{toolProductID:int}", async (int productID, int productVersionID, int toolProductID, HttpRequest request) =>
        {
            var (body, error) = await Routes.Read(request, typeof(List<ProductVersionToolVersion.UpsertModel>));
            if (error is not null)
                return error;

            foreach (var item in (List<ProductVersionToolVersion.UpsertModel>)body)
            {
                toolVersions.Delete(x => IsMember(x, productVersionID, item.ToolProductVersionID));
                if (item.IsMember)
                    toolVersions.Add(new JsonObject
                    {
                        ["ProductID"] = productID,
                        ["ProductVersionID"] = productVersionID,
                        ["ToolProductID"] = toolProductID,
                        ["ToolProductVersionID"] = item.ToolProductVersionID,
                    });
            }
            return Results.Ok(versions.Where("ProductID", toolProductID)
                .Where(x => toolVersions.Rows.Any(y => IsMember(y, productVersionID, x["ProductVersionID"])))
                .Select(x => x["Version"]?.ToString())
                .ToList());
        });
    }
}
