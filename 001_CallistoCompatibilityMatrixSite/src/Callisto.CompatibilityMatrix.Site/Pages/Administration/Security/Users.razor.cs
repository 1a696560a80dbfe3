/*
 * Authorized page at /Administration/Security/Users that renders Components.Security.User.Index
 * without parameters, building its render tree in code instead of markup.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.CompatibilityMatrix.Site.Pages.Administration.Security
{
    [Authorize]
    [Route("/Administration/Security/Users")]
    public class Users : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Callisto.CompatibilityMatrix.Site.Components.Security.User.Index>(0);
            builder.CloseComponent();
        }
    }
}
