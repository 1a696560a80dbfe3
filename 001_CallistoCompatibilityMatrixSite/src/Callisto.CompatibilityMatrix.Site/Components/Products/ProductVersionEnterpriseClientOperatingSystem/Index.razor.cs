/*
 * Shows the list of enterprise client operating systems for one product version inside a spinner
 * overlay, and handles adding, editing and deleting entries. On initialization, Load fetches the
 * list through a service that ServiceFactory creates for the ProductID and ProductVersionID
 * parameters, and turns each record into a SummaryViewModel. Create, Edit and Delete each call
 * Load again once their modal returns the accepted result, so the table always shows the service's
 * current data. BuildRenderTree wires the add link to Create and each row's links to Edit and
 * Delete, and shows a Details component under each row.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseClientOperatingSystem;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseClientOperatingSystem
{
    public class Index : ComponentBase
    {
        #region Properties
        /// <summary>
        /// Starts as an empty list so the table can render with no rows before the first Load
        /// completes; Load replaces the whole collection instead of changing it in place.
        /// </summary>
        public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

        /// <summary>
        /// Feeds the SpinnerOverlay's IsVisible; it is true only while Load is running.
        /// </summary>
        public bool IsLoading { get; private set; }

        [Inject]
        public IModalService ModalService { get; set; } = default!;

        [Inject]
        public IToastService ToastService { get; set; } = default!;

        [Inject]
        public IServiceFactory ServiceFactory { get; set; } = default!;
        #endregion

        #region Parameters
        /// <summary>
        /// Only OnInitializedAsync starts a load by itself, so changing these parameters later does
        /// not refresh the list until Create, Edit or Delete calls Load again.
        /// </summary>
        [Parameter]
        public int ProductID { get; set; } = default!;

        [Parameter]
        public int ProductVersionID { get; set; } = default!;
        #endregion

        #region Methods
        protected override Task OnInitializedAsync()
        {
            return Load();
        }

        private async Task Load()
        {
            this.IsLoading = true;
            // Renders before the await so the spinner shows while the service call is pending.
            this.StateHasChanged();

            // The finally block clears IsLoading and re-renders even when the list call or the
            // mapping throws; the exception still reaches the caller.
            try
            {
                var data = await this.ServiceFactory.CreateProductVersionEnterpriseClientOperatingSystemsService().List(this.ProductID, this.ProductVersionID);
                // Each view model gets the ProductID and ModalService so that its own Edit can
                // open a modal without this component's help.
                this.Items = data.Select(x => x.ToSummaryViewModel(this.ProductID, this.ModalService)).ToList();
            }
            finally
            {
                this.IsLoading = false;
                this.StateHasChanged();
            }
        }

        /// <summary>
        /// Passes the two IDs to the Create modal by parameter name, using nameof, and reloads only
        /// on ModalResult.OK, so a cancelled modal leaves the list as it was.
        /// </summary>
        public async Task Create()
        {
            var result = await this.ModalService.Show<Create>("Add Enterprise Client Operating System", new Dictionary<string, object>()
            {
                { nameof(global::Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseClientOperatingSystem.Create.ProductID), this.ProductID },
                { nameof(global::Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseClientOperatingSystem.Create.ProductVersionID), this.ProductVersionID }
            });

            if (result.Result == ModalResult.OK)
            {
                await this.Load();
            }
        }

        /// <summary>
        /// The modal is opened by the view model itself; the list reloads only when that modal ends
        /// with OK.
        /// </summary>
        public async Task Edit(SummaryViewModel vm)
        {
            var result = await vm.Edit();

            if (result == ModalResult.OK)
            {
                await this.Load();
            }
        }

        /// <summary>
        /// A Danger-level confirmation is shown first, and only a Yes answer goes on to delete; the
        /// IDs come from the view model, not from this component's parameters.
        /// </summary>
        public async Task Delete(SummaryViewModel vm)
        {
            var result = await this.ModalService.Show<ConfirmModalContent>($"Delete '{vm.OperatingSystem.Name}'?", new Dictionary<string, object>()
            {
                {nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{vm.OperatingSystem.Name}'? This action cannot be undone." },
                {nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Danger }
            });

            if (result.Result == ModalResult.Yes)
            {
                try
                {
                    await this.ServiceFactory.CreateProductVersionEnterpriseClientOperatingSystemsService().Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionEnterpriseClientOperatingSystemID);
                    // The reload runs before the success toast, and it sits inside the same try,
                    // so if either the delete or the reload throws, the error toast is shown
                    // instead of the success toast.
                    await this.Load();

                    this.ToastService.Show(new ToastOptions()
                    {
                        Title = "Delete Successful!",
                        Message = $"'{vm.OperatingSystem.Name}' was successfully deleted.",
                        ToastLevel = ToastLevel.Success
                    });
                }
                catch (Exception e)
                {
                    // Only the exception message goes to the console; the user sees a generic
                    // error toast.
                    Console.WriteLine(e.Message);

                    this.ToastService.Show(new ToastOptions()
                    {
                        Title = "Error",
                        Message = "An error occurred during the delete.",
                        ToastLevel = ToastLevel.Error
                    });
                }
            }
        }

        /// <summary>
        /// Each sequence number is a fixed literal tied to its position in the code, which Blazor's
        /// diffing relies on; inside the row template the same numbers 18–33 repeat for every row.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SpinnerOverlay>(0);
            builder.AddAttribute(1, "IsVisible", (object)this.IsLoading);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<Header>(3);
                content.AddAttribute(4, "SizeCssClass", (object)"small");
                content.AddAttribute(5, "Text", (object)"Enterprise Client Operating Systems");
                content.CloseComponent();

                content.OpenElement(6, "section");
                content.AddAttribute(7, "class", "control-container");
                content.OpenElement(8, "a");
                content.AddAttribute(9, "class", "float-right");
                content.AddAttribute(10, "title", "Add a new enterprise client operating system.");
                content.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, this.Create));
                content.AddMarkupContent(12, "<i class=\"oi oi-plus\"></i>");
                content.CloseElement();
                content.CloseElement();

                content.OpenComponent<Table<SummaryViewModel>>(13);
                content.AddAttribute(14, "Items", (object)(IEnumerable<SummaryViewModel>)this.Items);
                content.AddAttribute(15, "HeaderRow", (RenderFragment)(header =>
                {
                    header.AddMarkupContent(16, "<th>Name</th><th></th>");
                }));
                content.AddAttribute(17, "RowTemplate", (RenderFragment<SummaryViewModel>)(item => row =>
                {
                    row.OpenElement(18, "td");
                    row.AddContent(19, item.OperatingSystem.Name);
                    row.CloseElement();
                    row.OpenElement(20, "td");
                    row.AddAttribute(21, "class", "control-container w-25");
                    row.OpenElement(22, "a");
                    row.AddAttribute(23, "class", "float-right");
                    row.AddAttribute(24, "title", "Delete this enterprise client operating system.");
                    // The lambda captures this row's item, so each row's links act on their own
                    // view model.
                    row.AddAttribute(25, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => this.Delete(item)));
                    // Stops the click from bubbling past the link, so the only effect of the click
                    // is the edit or delete action.
                    row.AddEventStopPropagationAttribute(26, "onclick", true);
                    row.AddMarkupContent(27, "<i class=\"oi oi-x\"></i>");
                    row.CloseElement();
                    row.OpenElement(28, "a");
                    row.AddAttribute(29, "class", "float-right");
                    row.AddAttribute(30, "title", "Edit this enterprise client operating system.");
                    row.AddAttribute(31, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => this.Edit(item)));
                    row.AddEventStopPropagationAttribute(32, "onclick", true);
                    row.AddMarkupContent(33, "<i class=\"oi oi-pencil\"></i>");
                    row.CloseElement();
                    row.CloseElement();
                }));
                // Each item's expanded content is a Details component that takes the component's
                // product IDs and that item's own entry ID.
                content.AddAttribute(34, "ChildTemplate", (RenderFragment<SummaryViewModel>)(item => child =>
                {
                    child.OpenComponent<Details>(35);
                    child.AddAttribute(36, "ProductID", (object)this.ProductID);
                    child.AddAttribute(37, "ProductVersionID", (object)this.ProductVersionID);
                    child.AddAttribute(38, "ProductVersionEnterpriseClientOperatingSystemID", (object)item.ProductVersionEnterpriseClientOperatingSystemID);
                    child.CloseComponent();
                }));
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }
        #endregion
    }
}
