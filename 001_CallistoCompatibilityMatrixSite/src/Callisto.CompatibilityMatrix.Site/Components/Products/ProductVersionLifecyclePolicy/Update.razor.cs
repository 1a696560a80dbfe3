/*
 * Renders the modal form for changing a lifecycle policy of a product version, with all data and
 * actions held in an injected UpdateViewModel. On initialization it loads the view model for the
 * given product, version and lifecycle policy IDs. The form body changes with the selected
 * LifecyclePolicyID. A warning appears once any policy is chosen, and the support end date area
 * shows a MudDatePicker, fixed text or nothing, depending on the value. A valid submit calls
 * ViewModel.Save, and the close and Cancel buttons call ViewModel.Close. The form sits inside a
 * SpinnerOverlay driven by IsLoading.
 */
using System.Linq.Expressions;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLifecyclePolicy;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionLifecyclePolicy
{
    public class Update : ComponentBase, IModalContent
    {
        [Parameter]
        public string? Title { get; set; }

        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }

        [Parameter]
        public int ProductVersionLifecyclePolicyID { get; set; }

        /// <summary>
        /// All three IDs must already be set as parameters. The load runs once here, and a later
        /// change to a parameter does not trigger it again.
        /// </summary>
        protected override Task OnInitializedAsync()
        {
            return ViewModel.Load(ProductID, ProductVersionID, ProductVersionLifecyclePolicyID);
        }

        [Inject]
        UpdateViewModel ViewModel { get; set; } = null!;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-header");
            builder.OpenElement(2, "h5");
            builder.AddAttribute(3, "class", "modal-title");
            builder.AddContent(4, Title);
            builder.CloseElement();
            builder.OpenElement(5, "button");
            builder.AddAttribute(6, "type", "button");
            builder.AddAttribute(7, "class", "close");
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
            builder.AddAttribute(9, "data-dismiss", "modal");
            builder.AddAttribute(10, "aria-label", "Close");
            builder.AddMarkupContent(11, "<span aria-hidden=\"true\">&times;</span>");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenComponent<SpinnerOverlay>(12);
            // The overlay reflects IsLoading only as of the latest render of this component.
            builder.AddAttribute(13, "IsVisible", ViewModel.IsLoading);
            builder.AddAttribute(14, "ChildContent", (RenderFragment)BuildForm);
            builder.CloseComponent();
        }

        private void BuildForm(RenderTreeBuilder builder)
        {
            builder.OpenComponent<EditForm>(0);
            builder.AddAttribute(1, "Model", ViewModel);
            // Save runs only when the data annotations on the view model pass. The editors write
            // straight into the view model, so by then it holds the edited values.
            builder.AddAttribute(2, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, ViewModel.Save));
            builder.AddAttribute(3, "ChildContent", (RenderFragment<EditContext>)(context => BuildFormContent));
            builder.CloseComponent();
        }

        private void BuildFormContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-body");
            builder.OpenComponent<DataAnnotationsValidator>(2);
            builder.CloseComponent();
            builder.OpenComponent<ValidationSummary>(3);
            builder.CloseComponent();

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "form-group");
            builder.OpenElement(6, "label");
            builder.AddAttribute(7, "for", ViewModel.LifecyclePolicyID);
            builder.AddContent(8, "Lifecycle Policy");
            builder.CloseElement();
            builder.OpenComponent<InputSelect<int>>(9);
            builder.AddAttribute(10, "class", "form-control");
            builder.AddAttribute(11, "Value", ViewModel.LifecyclePolicyID);
            // Because the callback is created with this component as its receiver, setting
            // LifecyclePolicyID here re-renders the component, which switches the warning and date
            // sections below.
            builder.AddAttribute(12, "ValueChanged", EventCallback.Factory.Create<int>(this, value => ViewModel.LifecyclePolicyID = value));
            builder.AddAttribute(13, "ValueExpression", (Expression<Func<int>>)(() => ViewModel.LifecyclePolicyID));
            builder.AddAttribute(14, "ChildContent", (RenderFragment)BuildLifecyclePolicyOptions);
            builder.CloseComponent();
            builder.CloseElement();

            // While LifecyclePolicyID is 0, the int default, no warning is shown.
            if (ViewModel.LifecyclePolicyID != 0)
            {
                builder.OpenElement(15, "div");
                builder.AddAttribute(16, "class", "alert alert-warning");
                // A value of 3 shows the message that frequent updates remove all other policies.
                // Any other nonzero value shows the message that an existing Frequent Update
                // policy will be removed.
                if (ViewModel.LifecyclePolicyID == 3)
                {
                    builder.AddMarkupContent(17, "<span>When frequent updates are selected, all other lifecycle policies will be removed.</span>");
                }
                else
                {
                    // The two branches use different sequence numbers, so switching between them
                    // is diffed as a replacement of the span rather than an edit of the same one.
                    builder.AddMarkupContent(18, "<span>Any existing Frequent Update policy will be removed.</span>");
                }
                builder.CloseElement();
            }

            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "form-group");
            // For 4, fixed text stands in for the date and cannot be edited. For 3, the group
            // stays empty. Every other value, including 0, gets the date picker.
            if (ViewModel.LifecyclePolicyID == 4)
            {
                builder.OpenElement(21, "label");
                builder.AddAttribute(22, "for", ViewModel.SupportEndDT);
                builder.AddContent(23, "Support End Date");
                builder.CloseElement();
                builder.AddMarkupContent(24, "<p class=\"text-center\">Until Product End-of-Life</p>");
            }
            else if (ViewModel.LifecyclePolicyID != 3)
            {
                builder.OpenComponent<MudDatePicker>(25);
                builder.AddAttribute(26, "Label", "Support End Date");
                builder.AddAttribute(27, "DateFormat", "dd/MMM/yyyy");
                builder.AddAttribute(28, "Placeholder", "ex. 16/Sep/2024");
                builder.AddAttribute(29, "Date", ViewModel.SupportEndDT);
                // Date is nullable, so clearing the picker sets SupportEndDT to null. The format
                // and placeholder both use day, short month name and year, for example
                // 16/Sep/2024.
                builder.AddAttribute(30, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => ViewModel.SupportEndDT = value));
                builder.CloseComponent();
            }
            builder.CloseElement();
            // This second close ends the modal-body div opened at the top of the method.
            builder.CloseElement();

            builder.OpenElement(31, "div");
            builder.AddAttribute(32, "class", "modal-footer");
            builder.AddMarkupContent(33, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>");
            builder.OpenElement(34, "button");
            builder.AddAttribute(35, "type", "button");
            builder.AddAttribute(36, "class", "btn btn-secondary");
            builder.AddAttribute(37, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
            builder.AddContent(38, "Cancel");
            builder.CloseElement();
            builder.CloseElement();
        }

        private void BuildLifecyclePolicyOptions(RenderTreeBuilder builder)
        {
            // The empty-valued placeholder comes first and starts selected, so the list shows no
            // policy until one is picked.
            builder.AddMarkupContent(0, "<option value selected>-- Select a Lifecycle Policy --</option>");
            foreach (var p in ViewModel.SelectableLifecyclePolicies)
            {
                // The fixed sequence numbers inside the loop repeat for each option, as Blazor's
                // diffing expects for code repeated in a loop.
                builder.OpenElement(1, "option");
                builder.AddAttribute(2, "value", p.Value);
                builder.AddContent(3, p.Text);
                builder.CloseElement();
            }
        }
    }
}
