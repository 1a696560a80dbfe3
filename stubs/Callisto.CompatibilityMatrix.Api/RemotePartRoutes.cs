// Stand-in for the Compatibility Matrix's backend API: what a version's lifecycle policies need beyond the
// generic part routes. Frequent Updates (lifecycle policy 3) stands alone: adding or choosing it removes the
// version's other policies, and adding or choosing any other policy removes Frequent Updates.
using System.Text.Json.Nodes;

namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class RemotePartRoutes
{
    private const string FrequentUpdates = "3";

    /// <summary>POST and PUT products/{ProductID}/versions/{ProductVersionID}/lifecycle-policies[/{id}], ahead of the generic ones.</summary>
    public static void MapProductVersionLifecyclePolicies(this WebApplication app)
    {
        const string model = "Products.ProductVersionLifecyclePolicy.";
        var store = app.Services.GetRequiredService<Store>();
        var table = store.Table("ProductVersionLifecyclePolicy");
        var route = "products/{ProductID:int}/versions/{ProductVersionID:int}/lifecycle-policies";

        app.MapPost(route, async (int productID, int productVersionID, HttpRequest request) =>
        {
            var (body, error) = await Routes.Read(request, Routes.Model(model + "CreateModel"));
            if (error is not null)
                return error;

            var row = Store.ToRow(body);
            row["ProductID"] = productID;
            row["ProductVersionID"] = productVersionID;
            return Results.Ok(store.Shape(Settle(table, table.Add(row)), Routes.Model(model + "SummaryModel")));
        }).WithOrder(-1);

        app.MapPut(route + "/{id}", async (int productID, int productVersionID, string id, HttpRequest request) =>
        {
            if (table.Find(id) is not { } found || found["ProductID"]?.ToString() != productID.ToString() || found["ProductVersionID"]?.ToString() != productVersionID.ToString())
                return Results.NotFound();

            var (body, error) = await Routes.Read(request, Routes.Model(model + "UpdateModel"));
            if (error is not null)
                return error;

            return Results.Ok(store.Shape(Settle(table, table.Update(id, Store.ToRow(body))), Routes.Model(model + "DetailsModel")));
        }).WithOrder(-1);
    }

    /// <summary>Removes the version's policies that can't stand beside <paramref name="kept"/>.</summary>
    private static JsonObject Settle(Table table, JsonObject kept)
    {
        var frequent = kept["LifecyclePolicyID"]?.ToString() == FrequentUpdates;
        table.Delete(x => x != kept
            && x["ProductVersionID"]?.ToString() == kept["ProductVersionID"]?.ToString()
            && (frequent || x["LifecyclePolicyID"]?.ToString() == FrequentUpdates));
        return kept;
    }
}
