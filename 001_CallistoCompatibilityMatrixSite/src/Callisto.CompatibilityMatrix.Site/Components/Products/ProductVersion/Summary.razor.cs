/*
 * Renders a single empty div and nothing else, with no parameters or state, so every render gives
 * the same output.
 */
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion
{
    public class Summary : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<div></div>");
        }
    }
}
