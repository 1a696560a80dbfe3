// Stand-in for the Compatibility Matrix's backend API: the route shapes that many kinds of data
// share, each answering from the Store with the Shared request and response models.
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class Routes
{
    private static readonly Assembly SharedModels = typeof(Callisto.CompatibilityMatrix.Shared.Result).Assembly;

    public static Type Model(string name) => SharedModels.GetType("Callisto.CompatibilityMatrix.Shared.Model." + name, throwOnError: true);

    /// <summary>config/{plural}[/{id}]: a configuration list, e.g. entity "Dbms" with plural "dbmses".</summary>
    public static void MapConfig(this WebApplication app, string entity, string plural)
    {
        var model = $"Config.{entity}.";
        var guidIDs = Model(model + "GetResponse").GetProperty("ID")!.PropertyType == typeof(Guid);
        var store = app.Services.GetRequiredService<Store>();
        var listType = Model(model + "ListResponse");

        app.MapCrud($"config/{plural}", store.Table(entity, guidIDs: guidIDs), Array.Empty<string>(),
            Model(model + "CreateRequest"), Model(model + "UpdateRequest"),
            rows => store.Shape(new JsonObject { ["Items"] = new JsonArray(rows.Select(x => (JsonNode)x.DeepClone()).ToArray()) }, listType),
            Model(model + "CreateResponse"), Model(model + "GetResponse"), updated: null);
    }

    /// <summary>products/{ProductID}/versions/{ProductVersionID}/{part}[/{id}]: a part of a version, e.g. entity "License".</summary>
    public static void MapProductVersionPart(this WebApplication app, string entity, string part)
    {
        var model = $"Products.ProductVersion{entity}.";
        var store = app.Services.GetRequiredService<Store>();
        var summary = Model(model + "SummaryModel");

        app.MapCrud("products/{ProductID:int}/versions/{ProductVersionID:int}/" + part, store.Table("ProductVersion" + entity), new[] { "ProductID", "ProductVersionID" },
            Model(model + "CreateModel"), Model(model + "UpdateModel"),
            rows => rows.Select(x => store.Shape(x, summary)).ToList(),
            summary, Model(model + "DetailsModel"), Model(model + "DetailsModel"));
    }

    /// <summary>
    /// products/{ProductID}/versions/{ProductVersionID}/{part}[/{id}] for a mobile part: one row per version and
    /// <paramref name="keyName"/>, set with PUT, e.g. entity "MobileBrowser" keyed by "MobileBrowserID".
    /// </summary>
    public static void MapProductVersionMobilePart(this WebApplication app, string entity, string part, string keyName)
    {
        var model = $"Products.ProductVersion{entity}.";
        var store = app.Services.GetRequiredService<Store>();
        var table = store.Table("ProductVersion" + entity, keyName, guidIDs: true);
        var summary = Model(model + "SummaryModel");
        var details = Model(model + "DetailsModel");
        var route = "products/{ProductID:int}/versions/{ProductVersionID:int}/" + part;
        Func<JsonObject, bool> Picks(int productVersionID, string id) =>
            x => x["ProductVersionID"]?.ToString() == productVersionID.ToString() && string.Equals(x[keyName]?.ToString(), id, StringComparison.OrdinalIgnoreCase);

        app.MapGet(route, (int productVersionID) =>
            Results.Ok(table.Where("ProductVersionID", productVersionID).Select(x => store.Shape(x, summary)).ToList()));

        app.MapGet(route + "/{id:guid}", (int productVersionID, Guid id) =>
            table.Rows.FirstOrDefault(Picks(productVersionID, id.ToString())) is { } row ? Results.Ok(store.Shape(row, details)) : Results.NotFound());

        app.MapPut(route + "/{id:guid}", async (int productID, int productVersionID, Guid id, HttpRequest request) =>
        {
            var (body, error) = await Read(request, Model(model + "UpsertModel"));
            if (error is not null)
                return error;

            var row = Store.ToRow(body);
            row["ProductID"] = productID;
            row["ProductVersionID"] = productVersionID;
            row[keyName] = id.ToString();
            return Results.Ok(store.Shape(table.Put(row, Picks(productVersionID, id.ToString())), details));
        });

        app.MapDelete(route + "/{id:guid}", (int productVersionID, Guid id) =>
            table.Delete(Picks(productVersionID, id.ToString())) ? Results.NoContent() : Results.NotFound());
    }

    /// <summary>
    /// GET, POST, PUT and DELETE over one table. <paramref name="parents"/> name the route values that a row
    /// is stored and listed under; <paramref name="updated"/> null answers PUT with no content.
    /// </summary>
    public static void MapCrud(this WebApplication app, string route, Table table, string[] parents,
        Type create, Type update, Func<IEnumerable<JsonObject>, object> list, Type created, Type read, Type updated)
    {
        var store = app.Services.GetRequiredService<Store>();
        bool Under(JsonObject row, HttpContext context) => parents.All(x => row[x]?.ToString() == context.Request.RouteValues[x]?.ToString());

        app.MapGet(route, (HttpContext context) => Results.Ok(list(table.Rows.Where(x => Under(x, context)))));

        app.MapGet(route + "/{id}", (string id, HttpContext context) =>
            table.Find(id) is { } row && Under(row, context) ? Results.Ok(store.Shape(row, read)) : Results.NotFound());

        app.MapPost(route, async (HttpContext context) =>
        {
            var (body, error) = await Read(context.Request, create);
            if (error is not null)
                return error;

            var row = Store.ToRow(body);
            foreach (var parent in parents)
                row[parent] = int.Parse(context.Request.RouteValues[parent]!.ToString()!);
            return Results.Ok(store.Shape(table.Add(row), created));
        });

        app.MapPut(route + "/{id}", async (string id, HttpContext context) =>
        {
            if (table.Find(id) is not { } found || !Under(found, context))
                return Results.NotFound();

            var (body, error) = await Read(context.Request, update);
            if (error is not null)
                return error;

            var row = table.Update(id, Store.ToRow(body));
            return updated is null ? Results.NoContent() : Results.Ok(store.Shape(row, updated));
        });

        app.MapDelete(route + "/{id}", (string id, HttpContext context) =>
            table.Find(id) is { } row && Under(row, context) && table.Delete(id) ? Results.NoContent() : Results.NotFound());
    }

    /// <summary>Reads the body as <paramref name="type"/>; a 400 with the message where it can't be read or its DataAnnotations fail.</summary>
    public static async Task<(object Body, IResult Error)> Read(HttpRequest request, Type type)
    {
        object body;
        try
        {
            body = await request.ReadFromJsonAsync(type);
        }
        catch (JsonException ex)
        {
            return (null, Results.Text(ex.Message, statusCode: StatusCodes.Status400BadRequest));
        }

        var message = Store.Validate(body);
        return message.Length == 0 ? (body, null) : (null, Results.Text(message, statusCode: StatusCodes.Status400BadRequest));
    }
}
