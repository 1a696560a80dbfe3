/*
 * List result of virtualization ID and product items; Items starts empty.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Virtualization;

public class ListResponse
{
    public IEnumerable<Item> Items { get; set; } = new List<Item>();

    public class Item
    {
        public int ID { get; set; }
        public string Product { get; set; }
    }
}
