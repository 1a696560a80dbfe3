#pragma warning disable 1591

namespace Callisto.CompatibilityMatrix.Site.Pages.Reports
{
    #line hidden
    using System;
    using global::Microsoft.AspNetCore.Components;
#nullable restore
#line 1 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"
using System.Net.Http;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"
using System.Net.Http.Json;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"
using Microsoft.AspNetCore.Components.Forms;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"
using Microsoft.AspNetCore.Components.Routing;

#line default
#line hidden
#nullable disable
#nullable restore
#line 5 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"
using Microsoft.AspNetCore.Components.Web;

#line default
#line hidden
#nullable disable
#nullable restore
#line 7 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"
using Microsoft.AspNetCore.Components.Web.Virtualization;

#line default
#line hidden
#nullable disable
#nullable restore
#line 8 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"
using Microsoft.JSInterop;

#line default
#line hidden
#nullable disable
#nullable restore
#line 9 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"
using MudBlazor;

#line default
#line hidden
#nullable disable
#nullable restore
#line 10 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"
using Callisto.AspNetCore.Components;

#line default
#line hidden
#nullable disable
#nullable restore
#line 11 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 12 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 13 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 14 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 15 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 16 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 17 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 18 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 19 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 20 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 21 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 22 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 23 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 24 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 25 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 26 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 27 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 28 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 29 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 30 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\_Imports.razor"
using Callisto.CompatibilityMatrix.Site;

#line default
#line hidden
#nullable disable
    [Microsoft.AspNetCore.Components.RouteAttribute("/Reports/Dependencies")]
    [Microsoft.AspNetCore.Components.RouteAttribute("/Reports/Dependencies/{ReportTypeName}/{DependencyID:int}")]
    public partial class Dependencies : Microsoft.AspNetCore.Components.ComponentBase
    {
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<Callisto.CompatibilityMatrix.Site.Components.Reports.Dependencies>(0);
            __builder.AddAttribute(1, "ReportTypeName", 
#nullable restore
#line 35 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\Pages\Reports\Dependencies.razor"
                                  ReportTypeName

#line default
#line hidden
#nullable disable
            );
            __builder.AddAttribute(2, "DependencyID", 
#nullable restore
#line 35 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\Pages\Reports\Dependencies.razor"
                                                    DependencyID

#line default
#line hidden
#nullable disable
            );
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
#nullable restore
#line 5 "C:\Callisto.CompatibilityMatrix\Callisto.CompatibilityMatrix.Site\Pages\Reports\Dependencies.razor"
      
    [Parameter] public String?  ReportTypeName { get; set; }
    [Parameter] public Int32?   DependencyID  { get; set; }

#line default
#line hidden
#nullable disable
    }
}
#pragma warning restore 1591
