/*
 * Result of the selectable-products query: a list of ID and name pairs, all set once through
 * constructors and read-only afterwards.
 */
namespace Callisto.CompatibilityMatrix.Shared.Features.LifecyclePoliciesForProducts;

public sealed class GetSelectableProductsResponse
{
    public GetSelectableProductsResponse(IEnumerable<Product> products)
    {
        // The sequence is stored as given, not copied.
        Products = products;
    }

    public IEnumerable<Product> Products { get; }

    public sealed class Product
    {
        public Product(int id, string name)
        {
            ID = id;
            Name = name;
        }
        public int ID { get; }
        public string Name { get; }
    }
}
