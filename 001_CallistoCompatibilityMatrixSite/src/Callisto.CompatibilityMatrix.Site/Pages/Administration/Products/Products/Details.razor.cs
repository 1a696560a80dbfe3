/*
 * Authorized page at /Administration/Products/Products/{ProductID} that renders
 * Components.Products.Product.Details with the route's ProductID. The :int constraint keeps
 * non-numeric segments from matching this route.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.CompatibilityMatrix.Site.Pages.Administration.Products.Products
{
    [Authorize]
    [Route("/Administration/Products/Products/{ProductID:int}")]
    public class Details : ComponentBase
    {

        [Parameter]
        public int ProductID { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Callisto.CompatibilityMatrix.Site.Components.Products.Product.Details>(0);
            // The "ProductID" string must match the child's parameter name.
            builder.AddAttribute(1, "ProductID", ProductID);
            builder.CloseComponent();
        }
    }
}
