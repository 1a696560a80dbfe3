// Stand-in for the Compatibility Matrix's backend API: tool groups and their products (config/tool-groups, config/tool-group-products).
// A tool group is a product marked IsToolGroup; its products are ToolGroupProduct rows (ProductID of the group, ToolProductID).
using System.Text.Json.Nodes;
using Group = Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroup;
using Member = Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroupProduct;
using ProductSummary = Callisto.CompatibilityMatrix.Shared.Model.Products.Product.SummaryModel;

namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class ConfigRoutes
{
    public static void MapToolGroups(this WebApplication app)
    {
        var store = app.Services.GetRequiredService<Store>();
        var products = store.Table("Product");
        var members = store.Table("ToolGroupProduct");

        bool IsGroup(JsonObject product) => product?["IsToolGroup"]?.GetValue<bool>() == true;
        JsonObject Group(int productID) => products.Find(productID.ToString()) is { } product && IsGroup(product) ? product : null;
        ProductSummary Summary(JsonObject product) => new()
        {
            ProductID = (int)product["ProductID"],
            Name = (string)product["Name"],
            IsToolGroup = IsGroup(product),
            ProductTypeName = (string)store.Table("ProductType").Find(product["ProductTypeID"]?.ToString() ?? "")?["Name"],
        };
        List<(int ToolProductID, ProductSummary Product)> Members(int productID) => members.Where("ProductID", productID)
            .Select(x => products.Find(x["ToolProductID"]!.ToString()))
            .Where(x => x is not null)
            .Select(x => ((int)x["ProductID"], Summary(x)))
            .ToList();
        Group.SummaryModel GroupSummary(JsonObject product) => new()
        {
            ProductID = (int)product["ProductID"],
            Name = (string)product["Name"],
            ToolGroupProducts = Members((int)product["ProductID"])
                .Select(x => new Member.SummaryModel { ProductID = (int)product["ProductID"], ToolProductID = x.ToolProductID, ToolProduct = x.Product }).ToList(),
        };

        app.MapGet("config/tool-groups", () => Results.Ok(products.Rows.Where(IsGroup).Select(GroupSummary).ToList()));

        app.MapGet("config/tool-groups/candidates", () => Results.Ok(products.Rows.Where(x => !IsGroup(x))
            .Select(x => new Group.CandidateModel { ProductID = (int)x["ProductID"], Name = (string)x["Name"] }).ToList()));

        app.MapGet("config/tool-groups/{productID:int}", (int productID) => Group(productID) is { } product
            ? Results.Ok(new Group.DetailsModel
            {
                ProductID = productID,
                Product = Summary(product),
                ToolGroupProducts = GroupSummary(product).ToolGroupProducts,
            })
            : Results.NotFound());

        app.MapPost("config/tool-groups/{productID:int}", (int productID) =>
            products.Find(productID.ToString()) is null
                ? Results.NotFound()
                : Results.Ok(GroupSummary(products.Update(productID.ToString(), new JsonObject { ["IsToolGroup"] = true }))));

        app.MapDelete("config/tool-groups/{productID:int}", (int productID) =>
        {
            if (Group(productID) is null)
                return Results.NotFound();

            products.Update(productID.ToString(), new JsonObject { ["IsToolGroup"] = false });
            members.Delete(x => x["ProductID"]?.ToString() == productID.ToString());
            return Results.NoContent();
        });

        app.MapGet("config/tool-group-products/{productID:int}", (int productID) =>
        {
            if (Group(productID) is null)
                return Results.NotFound();

            var memberIDs = Members(productID).Select(x => x.ToolProductID).ToHashSet();
            return Results.Ok(products.Rows.Where(x => !IsGroup(x)).Select(x => new Member.ConfigureModel
            {
                ProductID = productID,
                ToolProductID = (int)x["ProductID"],
                IsMember = memberIDs.Contains((int)x["ProductID"]),
                Product = Summary(x),
            }).ToList());
        });

        app.MapPut("config/tool-group-products/{productID:int}", (int productID, List<Member.UpdateModel> changes) =>
        {
            if (Group(productID) is null)
                return Results.NotFound();

            foreach (var change in changes)
            {
                bool Picks(JsonObject x) => x["ProductID"]?.ToString() == productID.ToString() && x["ToolProductID"]?.ToString() == change.ToolProductID.ToString();
                members.Delete(Picks);
                if (change.IsMember && products.Find(change.ToolProductID.ToString()) is { } tool && !IsGroup(tool))
                    members.Add(new JsonObject { ["ProductID"] = productID, ["ToolProductID"] = change.ToolProductID });
            }

            return Results.Ok(Members(productID)
                .Select(x => new Member.DetailsModel { ProductID = productID, ToolProductID = x.ToolProductID, ToolProduct = x.Product }).ToList());
        });
    }
}
