/*
 * Declares an empty component marked Authorize that renders nothing itself.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Pages.Administration.Config
{
    [Authorize]
    public class _Imports : ComponentBase
    {
    }
}
