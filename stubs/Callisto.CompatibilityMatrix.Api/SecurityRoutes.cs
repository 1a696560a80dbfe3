// Stand-in for the Compatibility Matrix's backend API: users, their roles and their products.
// The server keeps its own table of roles; a small fixed one stands in for it here.
using System.Text.Json.Nodes;
using Security = Callisto.CompatibilityMatrix.Shared.Model.Security;

namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class SecurityRoutes
{
    public static void MapSecurity(this WebApplication app)
    {
        var store = app.Services.GetRequiredService<Store>();
        var users = store.Table("User");
        var roles = store.Table("Role");
        var userRoles = store.Table("UserRole");
        var userProducts = store.Table("UserProduct");
        var products = store.Table("Product");

        foreach (var (name, help) in new[]
        {
            ("Administrator", "Everything, including users and their roles."),
            ("Configuration Administrator", "Configuration: view, create, edit, delete."),
            ("Product Creator", "Products: create."),
        })
            roles.Add(new JsonObject { ["Name"] = name, ["AuthorizationHelpText"] = help });

        IEnumerable<JsonObject> Of(Table table, int userID) => table.Where("UserID", userID);

        object Details(JsonObject user)
        {
            var userID = (int)user["UserID"]!;
            var row = store.Join(user, typeof(Security.User.DetailsModel));
            row["Roles"] = new JsonArray(Of(userRoles, userID).Select(x => (JsonNode)store.Join(x, typeof(Security.UserRole.SummaryModel))).ToArray());
            row["Products"] = new JsonArray(Of(userProducts, userID).Select(x => (JsonNode)store.Join(x, typeof(Security.UserProduct.SummaryModel))).ToArray());
            return Store.FromRow(row, typeof(Security.User.DetailsModel));
        }

        app.MapGet("roles", () => Results.Ok(roles.Rows.Select(x => store.Shape(x, typeof(Security.Role.SummaryModel))).ToList()));

        app.MapGet("users", () => Results.Ok(users.Rows.Select(x => store.Shape(x, typeof(Security.User.SummaryModel))).ToList()));

        app.MapGet("users/{id:int}", (int id) => users.Find(id.ToString()) is { } user ? Results.Ok(Details(user)) : Results.NotFound());

        app.MapPost("users", async (HttpRequest request) =>
        {
            var (body, error) = await Routes.Read(request, typeof(Security.User.CreateModel));
            return error ?? Results.Ok(store.Shape(users.Add(Store.ToRow(body)), typeof(Security.User.SummaryModel)));
        });

        app.MapPut("users/{id:int}", async (int id, HttpRequest request) =>
        {
            if (users.Find(id.ToString()) is null)
                return Results.NotFound();

            var (body, error) = await Routes.Read(request, typeof(Security.User.UpdateModel));
            return error ?? Results.Ok(Details(users.Update(id.ToString(), Store.ToRow(body))));
        });

        app.MapDelete("users/{id:int}", (int id) =>
        {
            if (!users.Delete(id.ToString()))
                return Results.NotFound();

            userRoles.Delete(x => (int)x["UserID"]! == id);
            userProducts.Delete(x => (int)x["UserID"]! == id);
            return Results.NoContent();
        });

        // Every role, ticked where the user is in it.
        app.MapGet("users/{userID:int}/roles", (int userID) => users.Find(userID.ToString()) is null ? Results.NotFound() : Results.Ok(roles.Rows.Select(role =>
            store.Shape(new JsonObject
            {
                ["UserID"] = userID,
                ["RoleID"] = role["RoleID"]!.DeepClone(),
                ["IsInRole"] = Of(userRoles, userID).Any(x => x["RoleID"]!.ToString() == role["RoleID"]!.ToString()),
            }, typeof(Security.UserRole.ConfigureModel))).ToList()));

        app.MapPut("users/{userID:int}/roles", async (int userID, HttpRequest request) =>
        {
            if (users.Find(userID.ToString()) is null)
                return Results.NotFound();

            var (body, error) = await Routes.Read(request, typeof(List<Security.UserRole.UpsertModel>));
            if (error is not null)
                return error;

            var items = (List<Security.UserRole.UpsertModel>)body;
            if (items.FirstOrDefault(x => roles.Find(x.RoleID.ToString()) is null) is { } unknown)
                return Results.Text($"There is no role {unknown.RoleID}.", statusCode: StatusCodes.Status400BadRequest);

            foreach (var item in items)
            {
                userRoles.Delete(x => (int)x["UserID"]! == userID && (int)x["RoleID"]! == item.RoleID);
                if (item.IsInRole)
                    userRoles.Add(new JsonObject { ["UserID"] = userID, ["RoleID"] = item.RoleID });
            }

            return Results.Ok(Of(userRoles, userID).Select(x => store.Shape(x, typeof(Security.UserRole.DetailsModel))).ToList());
        });

        // Every stored product, with what the user may do with it.
        app.MapGet("users/{userID:int}/products", (int userID) => users.Find(userID.ToString()) is null ? Results.NotFound() : Results.Ok(products.Rows.Select(product =>
        {
            var productID = (int)product[products.IdName]!;
            var granted = Of(userProducts, userID).FirstOrDefault(x => (int)x["ProductID"]! == productID);
            return store.Shape(new JsonObject
            {
                ["UserID"] = userID,
                ["ProductID"] = productID,
                ["IsProductReviewer"] = (bool?)granted?["IsProductReviewer"] ?? false,
                ["IsProductAdministrator"] = (bool?)granted?["IsProductAdministrator"] ?? false,
            }, typeof(Security.UserProduct.ConfigureModel));
        }).ToList()));

        app.MapPut("users/{userID:int}/products", async (int userID, HttpRequest request) =>
        {
            if (users.Find(userID.ToString()) is null)
                return Results.NotFound();

            var (body, error) = await Routes.Read(request, typeof(List<Security.UserProduct.UpsertModel>));
            if (error is not null)
                return error;

            var items = (List<Security.UserProduct.UpsertModel>)body;
            if (items.FirstOrDefault(x => products.Find(x.ProductID.ToString()) is null) is { } unknown)
                return Results.Text($"There is no product {unknown.ProductID}.", statusCode: StatusCodes.Status400BadRequest);

            foreach (var item in items)
            {
                userProducts.Delete(x => (int)x["UserID"]! == userID && (int)x["ProductID"]! == item.ProductID);
                if (item.IsProductReviewer || item.IsProductAdministrator)
                    userProducts.Add(new JsonObject
                    {
                        ["UserID"] = userID,
                        ["ProductID"] = item.ProductID,
                        ["IsProductReviewer"] = item.IsProductReviewer,
                        ["IsProductAdministrator"] = item.IsProductAdministrator,
                    });
            }

            return Results.Ok(Of(userProducts, userID).Select(x => store.Shape(x, typeof(Security.UserProduct.DetailsModel))).ToList());
        });
    }
}
