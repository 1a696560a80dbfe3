/*
 * Renders a modal form for the network entry named by ProductVersionNetworkID under a product
 * version, written as direct render tree calls. OnInitializedAsync loads the injected
 * UpdateViewModel from the three IDs. The tree shows a header with the title and a close button,
 * then a spinner overlay around an EditForm with a network dropdown, a notes area and OK and
 * Cancel buttons. Field changes go straight into the view model, a valid submit goes to
 * ViewModel.Save and both dismiss buttons go to ViewModel.Close.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionNetwork;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionNetwork;

/// <summary>
/// All three ID parameters are assigned by the parent before initialization, so Load sees their
/// values on its first and only call.
/// </summary>
public class Update : ComponentBase, IModalContent
{
    [Parameter] public string? Title { get; set; }
    [Parameter] public int ProductID { get; set; }
    [Parameter] public int ProductVersionID { get; set; }
    [Parameter] public int ProductVersionNetworkID { get; set; }
    /// <summary>
    /// Provided by dependency injection before the lifecycle starts; null! exists only to satisfy
    /// nullable analysis.
    /// </summary>
    [Inject] private UpdateViewModel ViewModel { get; set; } = null!;

    /// <summary>
    /// The first render can happen while Load is still pending, with another once it completes,
    /// which is why the tree reads IsLoading instead of assuming the entry's data is present.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await ViewModel.Load(ProductID, ProductVersionID, ProductVersionNetworkID);
    }

    /// <summary>
    /// The header uses sequence numbers 0–12, this method 13–20 and 55, the body 21–54 and the
    /// footer 56–63. Each must stay fixed in source order for render diffing, so new markup needs
    /// numbers that keep that ordering.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        BuildHeader(builder);
        builder.AddMarkupContent(13, "\r\n\r\n");

        builder.OpenComponent<SpinnerOverlay>(14);
        // Only the loading flag is handed to the overlay; the EditForm is always built as its
        // child content.
        builder.AddAttribute(15, "IsVisible", ViewModel.IsLoading);
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(overlay =>
        {
            overlay.OpenComponent<EditForm>(17);
            overlay.AddAttribute(18, "Model", (object)ViewModel);
            // Save runs only after DataAnnotationsValidator reports no errors, and the component
            // re-renders once the callback finishes because it is the receiver.
            overlay.AddAttribute(19, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, ViewModel.Save));
            // The EditContext passed in is not read; body and footer build the form's content.
            overlay.AddAttribute(20, "ChildContent", (RenderFragment<EditContext>)(context => form =>
            {
                BuildBody(form);
                form.AddMarkupContent(55, "\r\n\r\n        ");
                BuildFooter(form);
            }));
            overlay.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "modal-header");

        builder.OpenElement(2, "h5");
        builder.AddAttribute(3, "class", "modal-title");
        builder.AddContent(4, Title);
        builder.CloseElement();

        builder.AddMarkupContent(5, "\r\n    ");

        builder.OpenElement(6, "button");
        builder.AddAttribute(7, "type", "button");
        builder.AddAttribute(8, "class", "close");
        // The × button and the footer's Cancel both call ViewModel.Close.
        builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
        builder.AddAttribute(10, "data-dismiss", "modal");
        builder.AddAttribute(11, "aria-label", "Close");
        builder.AddMarkupContent(12, "<span aria-hidden=\"true\">&times;</span>");
        builder.CloseElement();

        builder.CloseElement();
    }

    private void BuildBody(RenderTreeBuilder builder)
    {
        builder.OpenElement(21, "div");
        builder.AddAttribute(22, "class", "modal-body");

        // Adds data-annotation validation to the EditForm's context, and ValidationSummary shows
        // the resulting messages.
        builder.OpenComponent<DataAnnotationsValidator>(23);
        builder.CloseComponent();
        builder.AddMarkupContent(24, "\r\n            ");
        builder.OpenComponent<ValidationSummary>(25);
        builder.CloseComponent();
        builder.AddMarkupContent(26, "\r\n\r\n            ");

        builder.OpenElement(27, "div");
        builder.AddAttribute(28, "class", "form-group");
        builder.OpenElement(29, "label");
        builder.AddAttribute(30, "for", (object)ViewModel.NetworkID);
        builder.AddContent(31, "Network");
        builder.CloseElement();
        builder.AddMarkupContent(32, "\r\n                ");
        builder.OpenComponent<InputSelect<int>>(33);
        builder.AddAttribute(34, "class", "form-control");
        builder.AddAttribute(35, "Value", (object)ViewModel.NetworkID);
        // The int from the select is written to NetworkID, and ValueExpression gives the
        // EditContext the field identity that validation messages use.
        builder.AddAttribute(36, "ValueChanged", EventCallback.Factory.Create<int>(this, (int value) => ViewModel.NetworkID = value));
        builder.AddAttribute(37, "ValueExpression", (Expression<Func<int>>)(() => ViewModel.NetworkID));
        builder.AddAttribute(38, "ChildContent", (RenderFragment)(options =>
        {
            // The placeholder's value is empty rather than a number, and it precedes the loaded
            // SelectableNetworks options.
            options.AddMarkupContent(39, "<option value selected>-- Select a Network --</option>");
            // Frames 40–42 are emitted once per network; with no keys, options are compared by
            // position from one render to the next.
            foreach (SelectOptionViewModel option in ViewModel.SelectableNetworks)
            {
                options.OpenElement(40, "option");
                options.AddAttribute(41, "value", option.Value);
                options.AddContent(42, option.Text);
                options.CloseElement();
            }
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.AddMarkupContent(43, "\r\n            ");

        builder.OpenElement(44, "div");
        builder.AddAttribute(45, "class", "form-group");
        builder.OpenElement(46, "label");
        builder.AddAttribute(47, "for", ViewModel.Notes);
        builder.AddContent(48, "Notes");
        builder.CloseElement();
        builder.AddMarkupContent(49, "\r\n                ");
        builder.OpenComponent<InputTextArea>(50);
        builder.AddAttribute(51, "class", "form-control");
        builder.AddAttribute(52, "Value", ViewModel.Notes);
        // Text typed into the area is stored in ViewModel.Notes, and the expression names that
        // field for validation.
        builder.AddAttribute(53, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => ViewModel.Notes = value));
        builder.AddAttribute(54, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Notes));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }

    private void BuildFooter(RenderTreeBuilder builder)
    {
        builder.OpenElement(56, "div");
        builder.AddAttribute(57, "class", "modal-footer");
        // OK is plain markup of type submit, so pressing it runs the EditForm's submit and
        // validation path instead of a direct handler.
        builder.AddMarkupContent(58, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>\r\n            ");
        builder.OpenElement(59, "button");
        builder.AddAttribute(60, "type", "button");
        builder.AddAttribute(61, "class", "btn btn-secondary");
        builder.AddAttribute(62, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
        builder.AddContent(63, "Cancel");
        builder.CloseElement();
        builder.CloseElement();
    }
}
