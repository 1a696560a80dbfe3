/*
 * Authorized page at /Administration/Products/Products that only renders
 * Components.Products.Product.Index, with no parameters, building its render tree in code instead
 * of markup.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.CompatibilityMatrix.Site.Pages.Administration.Products.Products
{
    [Authorize]
    [Route("/Administration/Products/Products")]
    public class Index : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Callisto.CompatibilityMatrix.Site.Components.Products.Product.Index>(0);
            builder.CloseComponent();
        }
    }
}
