/*
 * Modal content for editing one DBMS entry of a product version; all form state sits in an
 * injected UpdateViewModel. OnInitializedAsync has the view model load the entry for the three ID
 * parameters. The render tree then binds an EditForm to that view model, with a DBMS dropdown
 * filled from SelectableDbmses and a Notes text area. A submit that passes data-annotation
 * validation calls ViewModel.Save, while both the header's close button and the footer's Cancel
 * button call ViewModel.Close.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseDatabaseServerDbms;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseDatabaseServerDbms
{
	public class Update : ComponentBase, IModalContent
	{
        #region Parameters
        [Parameter]
        public string Title { get; set; } = default!;

        [Parameter]
        public int ProductID { get; set; } = default!;

        [Parameter]
        public int ProductVersionID { get; set; } = default!;

        [Parameter]
        public int ProductVersionEnterpriseDatabaseServerDbmsID { get; set; } = default!;
        #endregion

        #region Properties
        /// <summary>
        /// Comes from dependency injection and holds the form values, the loading flag and the
        /// select options, so the component keeps no form state of its own.
        /// </summary>
        [Inject]
        private UpdateViewModel ViewModel { get; set; } = default!;
        #endregion

        #region Methods
        protected override Task OnInitializedAsync()
        {
            // Returning the load task lets Blazor render once while it is pending and again after
            // it completes, so the form fills in once the entry has been loaded.
            return ViewModel.Load(ProductID, ProductVersionID, ProductVersionEnterpriseDatabaseServerDbmsID);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-header");
            builder.OpenElement(2, "h5");
            builder.AddAttribute(3, "class", "modal-title");
            // The header text is the Title parameter, which is supplied by whoever opens the
            // modal.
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
            // The spinner's visibility follows the view model's IsLoading flag.
            builder.AddAttribute(13, "IsVisible", (object)ViewModel.IsLoading);
            builder.AddAttribute(14, "ChildContent", (RenderFragment)(overlay =>
            {
                overlay.OpenComponent<EditForm>(15);
                overlay.AddAttribute(16, "Model", (object)ViewModel);
                // OnValidSubmit fires only when validation of the view model finds no errors, so
                // Save never runs on a form that fails validation.
                overlay.AddAttribute(17, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, ViewModel.Save));
                overlay.AddAttribute(18, "ChildContent", (RenderFragment<EditContext>)(context => form =>
                {
                    form.OpenElement(19, "div");
                    form.AddAttribute(20, "class", "modal-body");
                    // The DataAnnotationsValidator attaches the view model's attribute rules to
                    // the EditContext, and the ValidationSummary lists any failures above the
                    // fields.
                    form.OpenComponent<DataAnnotationsValidator>(21);
                    form.CloseComponent();
                    form.OpenComponent<ValidationSummary>(22);
                    form.CloseComponent();

                    form.OpenElement(23, "div");
                    form.AddAttribute(24, "class", "form-group");
                    form.OpenElement(25, "label");
                    form.AddAttribute(26, "for", (object)ViewModel.DbmsID);
                    form.AddContent(27, "DBMS");
                    form.CloseElement();
                    form.OpenComponent<InputSelect<int>>(28);
                    form.AddAttribute(29, "class", (object)"form-control");
                    form.AddAttribute(30, "Value", (object)ViewModel.DbmsID);
                    // Value, ValueChanged and ValueExpression are the expanded form of a two-way
                    // binding: ValueChanged writes the chosen ID back, and ValueExpression tells
                    // validation which field, DbmsID, the input belongs to.
                    form.AddAttribute(31, "ValueChanged", EventCallback.Factory.Create<int>(this, (int value) => { ViewModel.DbmsID = value; }));
                    form.AddAttribute(32, "ValueExpression", (Expression<Func<int>>)(() => ViewModel.DbmsID));
                    form.AddAttribute(33, "ChildContent", (RenderFragment)(options =>
                    {
                        // The placeholder option has an empty value and is marked as selected in
                        // the markup, ahead of the real choices.
                        options.AddMarkupContent(34, "<option value selected>-- Select a DBMS --</option>");
                        // Each loop pass reuses sequence numbers 35–37, and the options have no
                        // keys, so Blazor matches them by position when the list changes.
                        foreach (SelectOptionViewModel option in ViewModel.SelectableDbmses)
                        {
                            options.OpenElement(35, "option");
                            options.AddAttribute(36, "value", option.Value);
                            options.AddContent(37, option.Text);
                            options.CloseElement();
                        }
                    }));
                    form.CloseComponent();
                    form.CloseElement();

                    form.OpenElement(38, "div");
                    form.AddAttribute(39, "class", "form-group");
                    form.OpenElement(40, "label");
                    form.AddAttribute(41, "for", ViewModel.Notes);
                    form.AddContent(42, "Notes");
                    form.CloseElement();
                    form.OpenComponent<InputTextArea>(43);
                    form.AddAttribute(44, "class", (object)"form-control");
                    form.AddAttribute(45, "Value", (object)ViewModel.Notes);
                    // Binds the Notes text area the same way as the DBMS select, writing each
                    // change back to ViewModel.Notes.
                    form.AddAttribute(46, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => { ViewModel.Notes = value; }));
                    form.AddAttribute(47, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Notes));
                    form.CloseComponent();
                    form.CloseElement();
                    form.CloseElement();

                    form.OpenElement(48, "div");
                    form.AddAttribute(49, "class", "modal-footer");
                    // Because the OK button has type submit, it goes through the EditForm's
                    // validation before Save; Cancel is type button, so it closes the modal
                    // without submitting.
                    form.AddMarkupContent(50, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>");
                    form.OpenElement(51, "button");
                    form.AddAttribute(52, "type", "button");
                    form.AddAttribute(53, "class", "btn btn-secondary");
                    form.AddAttribute(54, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
                    form.AddContent(55, "Cancel");
                    form.CloseElement();
                    form.CloseElement();
                }));
                overlay.CloseComponent();
            }));
            builder.CloseComponent();
        }
        #endregion
    }
}
