// Stand-in for the Compatibility Matrix's backend API: the in-memory store behind every route.
// Rows are kept as JSON objects with PascalCase names, as the Shared models name them, and are
// shaped into the Shared models when they are read.
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Callisto.CompatibilityMatrix.Stubs.Api;

public class Store
{
    private static readonly JsonSerializerOptions Pascal = new() { PropertyNamingPolicy = null };

    private readonly Dictionary<string, Table> tables = new();

    /// <summary>The table of an entity, e.g. "Dbms" or "ProductVersionLicense", created on first use.</summary>
    public Table Table(string entity, string idName = null, bool guidIDs = false)
    {
        lock (tables)
        {
            if (!tables.TryGetValue(entity, out var table))
                tables[entity] = table = new Table(idName ?? entity + "ID", guidIDs);
            return table;
        }
    }

    /// <summary>Lets rows point at another entity's table under another name, e.g. "ToolProduct" at "Product".</summary>
    public void Alias(string name, string entity)
    {
        lock (tables)
            tables[name] = Table(entity);
    }

    public static JsonObject ToRow(object model) => JsonSerializer.SerializeToNode(model, model.GetType(), Pascal)!.AsObject();

    public static object FromRow(JsonNode node, Type type) => node.Deserialize(type, Pascal);

    /// <summary>The model's DataAnnotations messages; empty where it is valid.</summary>
    public static string Validate(object model)
    {
        if (model is null)
            return "A body is required.";

        var results = new List<ValidationResult>();
        Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true);
        return string.Join(" ", results.Select(x => x.ErrorMessage));
    }

    /// <summary>
    /// Shapes a stored row into <paramref name="type"/>: every object-valued property that the row
    /// leaves empty is filled from the table its name names, through the row's "{Name}ID".
    /// </summary>
    public object Shape(JsonObject row, Type type) => FromRow(Join(row, type), type);

    public JsonObject Join(JsonObject row, Type type)
    {
        var shaped = row.DeepClone().AsObject();
        foreach (var property in type.GetProperties())
        {
            var propertyType = property.PropertyType;
            if (propertyType == typeof(string) || !propertyType.IsClass || typeof(IEnumerable).IsAssignableFrom(propertyType))
                continue;
            if (shaped[property.Name] is not null || shaped[property.Name + "ID"] is not JsonValue id)
                continue;

            Table table;
            lock (tables)
                if (!tables.TryGetValue(property.Name, out table))
                    continue;

            var referenced = table.Find(id.ToString());
            if (referenced is null)
                continue;

            var nested = referenced.DeepClone().AsObject();
            nested[property.Name + "ID"] = id.DeepClone();
            shaped[property.Name] = Join(nested, propertyType);
        }
        return shaped;
    }
}

public class Table
{
    private readonly bool guidIDs;
    private readonly List<JsonObject> rows = new();
    private int lastID;

    public Table(string idName, bool guidIDs)
    {
        IdName = idName;
        this.guidIDs = guidIDs;
    }

    public string IdName { get; }

    public IReadOnlyList<JsonObject> Rows
    {
        get { lock (rows) return rows.ToList(); }
    }

    /// <summary>Stores a new row under a new ID, written as "ID" and as the table's own ID name.</summary>
    public JsonObject Add(JsonObject row)
    {
        lock (rows)
        {
            JsonNode id = guidIDs ? JsonValue.Create(Guid.NewGuid().ToString()) : JsonValue.Create(++lastID);
            row["ID"] = id.DeepClone();
            row[IdName] = id;
            rows.Add(row);
            return row;
        }
    }

    /// <summary>Stores a row under the keys it already holds, in place of the rows that <paramref name="replaces"/> picks.</summary>
    public JsonObject Put(JsonObject row, Func<JsonObject, bool> replaces)
    {
        lock (rows)
        {
            rows.RemoveAll(x => replaces(x));
            rows.Add(row);
            return row;
        }
    }

    public JsonObject Find(string id)
    {
        lock (rows)
            return rows.FirstOrDefault(x => Same(x, id));
    }

    public IEnumerable<JsonObject> Where(string name, object value)
    {
        lock (rows)
            return rows.Where(x => x[name]?.ToString() == value.ToString()).ToList();
    }

    /// <summary>Writes the fields of <paramref name="changes"/> over the stored row.</summary>
    public JsonObject Update(string id, JsonObject changes)
    {
        lock (rows)
        {
            var row = rows.FirstOrDefault(x => Same(x, id));
            if (row is null)
                return null;
            foreach (var (name, value) in changes)
                row[name] = value?.DeepClone();
            return row;
        }
    }

    public bool Delete(string id) => Delete(x => Same(x, id));

    public bool Delete(Func<JsonObject, bool> picks)
    {
        lock (rows)
            return rows.RemoveAll(x => picks(x)) > 0;
    }

    private bool Same(JsonObject row, string id) => string.Equals(row[IdName]?.ToString(), id, StringComparison.OrdinalIgnoreCase);
}
