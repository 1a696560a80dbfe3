/*
 * Authorized page for one product version: both int-constrained route values are passed by name
 * into Components.Products.ProductVersion.Details, which does the work.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.CompatibilityMatrix.Site.Pages.Administration.Products.Products.Versions
{
    [Authorize]
    [Route("/Administration/Products/Products/{ProductID:int}/Versions/{ProductVersionID:int}")]
    public class Details : ComponentBase
    {

        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion.Details>(0);
            // The literal names must match the child's parameter names; sequence numbers 0 to 2
            // are fixed constants, as Blazor's diffing expects.
            builder.AddAttribute(1, "ProductID", ProductID);
            builder.AddAttribute(2, "ProductVersionID", ProductVersionID);
            builder.CloseComponent();
        }
    }
}
