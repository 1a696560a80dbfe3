/*
 * Lists the mobile requirements attached to one product version and lets the user add, edit and
 * delete them through modals. Load fetches the list from the service made by ServiceFactory, maps
 * each entry to a SummaryViewModel and shows a spinner while it runs. Create, Edit and Delete each
 * reload the list after a confirmed change, so Items is always replaced as a whole rather than
 * patched. BuildRenderTree draws a header, an add button and a table whose rows carry edit and
 * delete icons and expand into a Details component.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using Callisto.AspNetCore.Components.Blazor;

using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileRequirement;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileRequirement
{
    public class Index : ComponentBase
    {
        [Inject] public IModalService ModalService { get; set; }
        [Inject] public IToastService ToastService { get; set; }
        [Inject] public IServiceFactory ServiceFactory { get; set; }

        [Parameter] public int ProductID { get; set; }
        [Parameter] public int ProductVersionID { get; set; }

        /// <summary>
        /// True only while Load is running, and bound to the spinner overlay's visibility.
        /// </summary>
        public bool IsLoading { get; private set; }

        /// <summary>
        /// Starts as an empty list so the table can render before the first load finishes, and each
        /// successful Load replaces it with a new list.
        /// </summary>
        public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

        /// <summary>
        /// The first render waits on this load, so the list comes from the service before the user
        /// can act on it.
        /// </summary>
        protected override Task OnInitializedAsync()
        {
            return Load();
        }

        private async Task Load()
        {
            // StateHasChanged is called before the first await so the spinner appears while the
            // service call is still pending.
            IsLoading = true;
            StateHasChanged();

            try
            {
                // Each item is given ProductID and ModalService here, and Edit later depends on
                // the item's own Edit method to return a ModalResult. If List throws, Items keeps
                // its previous contents and the exception reaches the caller.
                Items = (await this.ServiceFactory.CreateProductVersionMobileRequirementsService().List(this.ProductID, this.ProductVersionID))
                    .Select(x =>
                        x.ToSummaryViewModel(this.ProductID, this.ModalService)
                    ).ToList();
            }
            finally
            {
                // Running in finally hides the spinner even when the service call fails.
                IsLoading = false;
                StateHasChanged();
            }
        }

        public async Task Create()
        {
            // No MobileRequirementID is passed, so Upsert receives null and treats this as a new
            // entry with the requirement picker enabled.
            var result = await this.ModalService.Show<Upsert>("Add Mobile Requirement", new Dictionary<string, object>
            {
                {nameof(Upsert.ProductID), this.ProductID},
                {nameof(Upsert.ProductVersionID), this.ProductVersionID}
            });

            // Any result other than Ok, such as a cancel, leaves the list as it was without a
            // round trip.
            if (result.Result == ModalResult.Ok)
                await this.Load();
        }

        public async Task Edit(SummaryViewModel vm)
        {
            var result = await vm.Edit();
            if (result == ModalResult.Ok)
                await this.Load();
        }

        public async Task Delete(SummaryViewModel vm)
        {
            // The requirement name is joined directly into both the title and the message, so an
            // item with a null MobileRequirement would fail here before any dialog opens.
            var result = await this.ModalService.Show<ConfirmModalContent>("Delete '" + vm.MobileRequirement.Name + "'?", new Dictionary<string, object>
            {
                {nameof(ConfirmModalContent.Message), "Are you sure you wish to delete '" + vm.MobileRequirement.Name + "'? This action cannot be undone." },
                {nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Warning }
            });

            // Only an explicit Yes deletes, and any other answer does nothing.
            if (result.Result == ModalResult.Yes)
            {
                try
                {
                    await this.ServiceFactory.CreateProductVersionMobileRequirementsService().Delete(vm.ProductID, vm.ProductVersionID, vm.MobileRequirementID);
                    // The reload sits inside the same try, so if the delete succeeds but the
                    // reload throws, the user still sees the error toast.
                    await this.Load();

                    this.ToastService.Show(new ToastOptions
                    {
                        Title = "Delete Successful!",
                        Message = "'" + vm.MobileRequirement.Name + "' was successfully deleted.",
                        ToastLevel = ToastLevel.Success
                    });
                }
                catch (Exception exc)
                {
                    // Only the message is written to the console, and the exception is not
                    // rethrown, so Delete always completes normally.
                    Console.WriteLine(exc.Message);

                    this.ToastService.Show(new ToastOptions
                    {
                        Title = "Error",
                        Message = "An error occurred during the delete.",
                        ToastLevel = ToastLevel.Error
                    });
                }
            }
        }

        /// <summary>
        /// The sequence numbers are fixed constants. Inside RowTemplate the same numbers 18 to 33
        /// are reused for every row, which works because each row is built by its own fragment.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SpinnerOverlay>(0);
            builder.AddAttribute(1, "IsVisible", this.IsLoading);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<Header>(3);
                content.AddAttribute(4, "SizeCssClass", "small");
                content.AddAttribute(5, "Text", "Mobile Requirements");
                content.CloseComponent();

                content.OpenElement(6, "section");
                content.AddAttribute(7, "class", "control-container");
                content.OpenElement(8, "a");
                content.AddAttribute(9, "class", "float-right");
                content.AddAttribute(10, "title", "Add a new mobile requirement.");
                content.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, this.Create));
                content.AddMarkupContent(12, "<i class=\"oi oi-plus\"></i>");
                content.CloseElement();
                content.CloseElement();

                content.OpenComponent<Table<SummaryViewModel>>(13);
                content.AddAttribute(14, "Items", (IEnumerable<SummaryViewModel>)this.Items);
                content.AddAttribute(15, "HeaderRow", (RenderFragment)(header =>
                {
                    header.AddMarkupContent(16, "<th>Name</th>\r\n            <th></th>");
                }));
                content.AddAttribute(17, "RowTemplate", (RenderFragment<SummaryViewModel>)(item => row =>
                {
                    row.OpenElement(18, "td");
                    row.AddContent(19, item.MobileRequirement.Name);
                    row.CloseElement();

                    row.OpenElement(20, "td");
                    row.AddAttribute(21, "class", "control-container w-25");

                    row.OpenElement(22, "a");
                    row.AddAttribute(23, "class", "float-right");
                    row.AddAttribute(24, "title", "Delete this mobile requirement.");
                    row.AddAttribute(25, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => this.Delete(item)));
                    // Stopping propagation keeps the delete click from also reaching the enclosing
                    // row.
                    row.AddEventStopPropagationAttribute(26, "onclick", true);
                    row.AddMarkupContent(27, "<i class=\"oi oi-x\"></i>");
                    row.CloseElement();

                    row.OpenElement(28, "a");
                    row.AddAttribute(29, "class", "float-right");
                    row.AddAttribute(30, "title", "Edit this mobile requirement.");
                    row.AddAttribute(31, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => this.Edit(item)));
                    // The same applies here so that clicking edit is handled only by Edit.
                    row.AddEventStopPropagationAttribute(32, "onclick", true);
                    row.AddMarkupContent(33, "<i class=\"oi oi-pencil\"></i>");
                    row.CloseElement();

                    row.CloseElement();
                }));
                content.AddAttribute(34, "ChildTemplate", (RenderFragment<SummaryViewModel>)(item => child =>
                {
                    // Each expanded row gets its own Details component, identified by the product,
                    // version and requirement IDs.
                    child.OpenComponent<Details>(35);
                    child.AddAttribute(36, "ProductID", this.ProductID);
                    child.AddAttribute(37, "ProductVersionID", this.ProductVersionID);
                    child.AddAttribute(38, "MobileRequirementID", item.MobileRequirementID);
                    child.CloseComponent();
                }));
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
