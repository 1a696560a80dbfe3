/*
 * Shows one mobile requirement's Name inside a spinner overlay, with ID written to the row as a
 * data-id attribute. On initialization it passes ID to the injected DetailsViewModel's Load and
 * renders what that view model exposes.
 */
using System;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.MobileRequirement;

public class Details : ComponentBase
{
    #region Properties (1)

    [Parameter]
    public Guid ID { get; set; }

    #endregion Properties

    #region Methods (2)

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SpinnerOverlay>(0);
        builder.AddAttribute(1, "IsVisible", ViewModel.IsLoading);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(contentBuilder =>
        {
            contentBuilder.OpenElement(3, "div");
            contentBuilder.AddAttribute(4, "class", "row");
            // Emits the ID Guid as an HTML attribute on the outer row div.
            contentBuilder.AddAttribute(5, "data-id", ID);
            contentBuilder.OpenElement(6, "div");
            contentBuilder.AddAttribute(7, "class", "col");
            contentBuilder.OpenElement(8, "dl");
            contentBuilder.AddMarkupContent(9, "<dt>Name</dt>\r\n                ");
            contentBuilder.OpenElement(10, "dd");
            contentBuilder.AddContent(11, ViewModel.Name);
            contentBuilder.CloseElement();
            contentBuilder.CloseElement();
            contentBuilder.CloseElement();
            contentBuilder.CloseElement();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Runs once per component instance after parameters are set. A later change to ID does not
    /// call Load again.
    /// </summary>
    protected override Task OnInitializedAsync()
    {
        return ViewModel.Load(ID);
    }

    #endregion Methods

    #region Injected Services (1)

    [Inject]
    private ViewModels.Config.MobileRequirement.DetailsViewModel ViewModel { get; set; }

    #endregion Injected Services
}
