/*
 * Holds a key and display text for a select option, and ToString returns the text, which defaults
 * to empty.
 */
namespace Callisto.CompatibilityMatrix.Site.Features.LifecyclePoliciesForProducts
{
    public class SelectOption<TKey>
    {
        public TKey Key { get; set; }
        public string Text { get; set; } = string.Empty;
        public override string ToString()
        {
            return Text;
        }
    }
}
