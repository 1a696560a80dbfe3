/*
 * Page at /Reports/Version/{ProductID}/{ProductVersionID} that passes both int route values to
 * Components.Reports.Version; unlike the administration pages, it carries no [Authorize]
 * attribute.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.CompatibilityMatrix.Site.Pages.Reports
{
    [Route("/Reports/Version/{ProductID:int}/{ProductVersionID:int}")]
    public class Version : ComponentBase
    {
        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Callisto.CompatibilityMatrix.Site.Components.Reports.Version>(0);
            // The names must match the report component's parameter names.
            builder.AddAttribute(1, "ProductID", ProductID);
            builder.AddAttribute(2, "ProductVersionID", ProductVersionID);
            builder.CloseComponent();
        }
    }
}
