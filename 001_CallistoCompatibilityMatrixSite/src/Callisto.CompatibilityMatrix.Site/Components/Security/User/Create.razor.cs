/*
 * Renders a modal dialog for creating a user by building the render tree by hand instead of from
 * Razor markup. It injects a CreateViewModel, starts its Load task on initialization and binds an
 * EditForm to it. The form holds a Name text input and data-annotation validation, and it is
 * wrapped in a SpinnerOverlay that is shown while ViewModel.IsLoading is true. A valid submit
 * calls ViewModel.Save, while the header close button and the Cancel button both call
 * ViewModel.Close.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Security.User;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Security.User
{
    /// <summary>
    /// Implements IModalContent so a modal host can show it, and the host supplies Title as a
    /// parameter.
    /// </summary>
    public class Create : ComponentBase, IModalContent
    {
        [Parameter] public string Title { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals that are unique across this class, so Blazor's
            // diffing can match frames between renders; they must not be computed at runtime or
            // reused.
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
            // Creating the callback with this as receiver makes the component re-render after
            // Close runs.
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
            builder.AddAttribute(10, "data-dismiss", "modal");
            builder.AddAttribute(11, "aria-label", "Close");
            builder.AddMarkupContent(12, "<span aria-hidden=\"true\">&times;</span>");
            builder.CloseElement();

            builder.CloseElement();

            builder.AddMarkupContent(13, "\r\n\r\n");

            builder.OpenComponent<SpinnerOverlay>(14);
            // IsLoading is read only when the tree is built, so the overlay changes only after a
            // re-render.
            builder.AddAttribute(15, "IsVisible", ViewModel.IsLoading);
            // The form is passed as ChildContent so the overlay wraps it; the method group is cast
            // to RenderFragment.
            builder.AddAttribute(16, "ChildContent", (RenderFragment)BuildForm);
            builder.CloseComponent();
        }

        private void BuildForm(RenderTreeBuilder builder)
        {
            builder.OpenComponent<EditForm>(17);
            builder.AddAttribute(18, "Model", (object)ViewModel);
            // Save runs only when every validator passes, so an invalid Name never reaches it.
            builder.AddAttribute(19, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, ViewModel.Save));
            // EditForm supplies its EditContext to this fragment, but the fragment ignores it and
            // reads ViewModel directly.
            builder.AddAttribute(20, "ChildContent", (RenderFragment<EditContext>)BuildFormContent);
            builder.CloseComponent();
        }

        private RenderFragment BuildFormContent(EditContext context)
        {
            return builder =>
            {
                builder.OpenElement(21, "div");
                builder.AddAttribute(22, "class", "modal-body");

                // Must sit inside the EditForm to receive the cascaded EditContext and validate
                // the view model's attributes.
                builder.OpenComponent<DataAnnotationsValidator>(23);
                builder.CloseComponent();

                builder.AddMarkupContent(24, "\r\n            ");

                builder.OpenComponent<ValidationSummary>(25);
                builder.CloseComponent();

                builder.AddMarkupContent(26, "\r\n\r\n            ");

                builder.OpenElement(27, "div");
                builder.AddAttribute(28, "class", "form-group");

                builder.OpenElement(29, "label");
                builder.AddAttribute(30, "for", ViewModel.Name);
                builder.AddContent(31, "Name");
                builder.CloseElement();

                builder.AddMarkupContent(32, "\r\n                ");

                builder.OpenComponent<InputText>(33);
                builder.AddAttribute(34, "class", "form-control");
                builder.AddAttribute(35, "Value", ViewModel.Name);
                // ValueChanged writes the edited text back to the view model, which together with
                // Value gives two-way binding.
                builder.AddAttribute(36, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ViewModel.Name = value));
                // InputText throws without ValueExpression, because it uses it to find the field
                // for validation messages.
                builder.AddAttribute(37, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Name));
                builder.CloseComponent();

                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(38, "\r\n\r\n        ");

                builder.OpenElement(39, "div");
                builder.AddAttribute(40, "class", "modal-footer");
                // Submit is static markup, and pressing it makes EditForm run validation before
                // OnValidSubmit.
                builder.AddMarkupContent(41, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>\r\n            ");

                builder.OpenElement(42, "button");
                builder.AddAttribute(43, "type", "button");
                builder.AddAttribute(44, "class", "btn btn-secondary");
                builder.AddAttribute(45, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
                builder.AddContent(46, "Cancel");
                builder.CloseElement();

                builder.CloseElement();
            };
        }

        protected override Task OnInitializedAsync()
        {
            // If Load is still pending, Blazor renders once immediately and again after the task
            // completes.
            return ViewModel.Load();
        }

        /// <summary>
        /// Resolved from dependency injection, so CreateViewModel must be registered there.
        /// </summary>
        [Inject]
        private CreateViewModel ViewModel { get; set; }
    }
}
