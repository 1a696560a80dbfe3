/*
 * Renders an empty div, with no parameters, state or lifecycle logic.
 */
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.Product
{
    public class Summary : ComponentBase
    {
        /// <inheritdoc />
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.AddMarkupContent(0, "<div></div>");
        }
    }
}
