/*
 * List result of Guid-keyed MobileBESLicense items, starting as an empty list.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileBESLicense;

public class ListResponse
{
    public IEnumerable<Item> Items { get; set; } = new List<Item>();

    public class Item
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
    }
}
