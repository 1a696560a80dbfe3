using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionLifecyclePolicy
{
    public partial class Summary : ComponentBase
    { }
}
