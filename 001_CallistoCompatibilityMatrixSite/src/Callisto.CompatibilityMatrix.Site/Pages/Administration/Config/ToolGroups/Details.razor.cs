/*
 * Maps the tool group details route to the shared ToolGroup Details component, passing the integer
 * route value through as ProductID.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.CompatibilityMatrix.Site.Pages.Administration.Config.ToolGroups
{
    [Authorize]
    [Route("/Administration/Config/ToolGroups/{ProductID:int}")]
    public class Details : ComponentBase
    {

        /// <summary>
        /// Bound from the route; the int constraint means a non-integer segment does not match this
        /// page.
        /// </summary>
        [Parameter]
        public int ProductID { get; set; }  

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Callisto.CompatibilityMatrix.Site.Components.Config.ToolGroup.Details>(0);
            builder.AddAttribute(1, "ProductID", ProductID);
            builder.CloseComponent();
        }
    }
}
