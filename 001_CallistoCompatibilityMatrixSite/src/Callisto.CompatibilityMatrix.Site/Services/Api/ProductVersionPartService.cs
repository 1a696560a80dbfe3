/*
 * Each subclass supplies one route segment at construction. Every call builds its path from that
 * segment and the product and version IDs, then hands it to the inherited HTTP helpers. Collection
 * calls (List, Create) omit the key, while item calls append it.
 */
namespace Callisto.CompatibilityMatrix.Site.Services.Api;

/// <summary>The calls every part of a product version shares: products/{productID}/versions/{productVersionID}/{kebab-plural}[/{id}].</summary>
internal abstract class ProductVersionPartService<TKey, TDetails, TSummary, TCreate, TUpdate> : ApiService
{
    /// <summary>
    /// The fixed segment for this client, such as "licenses", set once and read by both Route
    /// overloads.
    /// </summary>
    private readonly string part;

    protected ProductVersionPartService(HttpClient http, string part)
        : base(http)
    {
        this.part = part;
    }

    public Task<TDetails> Get(int productID, int productVersionID, TKey id) => Get<TDetails>(Route(productID, productVersionID, id));

    public Task<IEnumerable<TSummary>> List(int productID, int productVersionID) => Get<IEnumerable<TSummary>>(Route(productID, productVersionID));

    /// <summary>
    /// Posts to the collection route, so no key is sent, and the result comes back typed as a
    /// summary. Update and Get return details instead.
    /// </summary>
    public Task<TSummary> Create(int productID, int productVersionID, TCreate model) => Post<TSummary>(Route(productID, productVersionID), model);

    public Task<TDetails> Update(int productID, int productVersionID, TKey id, TUpdate model) => Put<TDetails>(Route(productID, productVersionID, id), model);

    /// <summary>
    /// This sends the same PUT to the same route with the same body type as Update, so the two
    /// differ only in name.
    /// </summary>
    public Task<TDetails> Upsert(int productID, int productVersionID, TKey id, TUpdate model) => Put<TDetails>(Route(productID, productVersionID, id), model);

    public Task Delete(int productID, int productVersionID, TKey id) => Delete(Route(productID, productVersionID, id));

    private string Route(int productID, int productVersionID) => $"products/{productID}/versions/{productVersionID}/{part}";

    /// <summary>
    /// The key is written in its default string form. For example, product 3, version 7 and key 12
    /// give products/3/versions/7/{part}/12, and a Guid key appears hyphenated.
    /// </summary>
    private string Route(int productID, int productVersionID, TKey id) => $"{Route(productID, productVersionID)}/{id}";
}
