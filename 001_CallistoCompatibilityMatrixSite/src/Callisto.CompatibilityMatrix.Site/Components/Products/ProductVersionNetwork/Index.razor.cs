/*
 * Shows the networks of one product version in a table, with add, edit and delete actions and a
 * details template for each entry. Load fetches the entries through the service factory and maps
 * each one to a summary view model. It also toggles IsLoading so the spinner overlay covers the
 * table while the call runs. Create, Edit and Delete each open a modal and reload the list only
 * after an OK or Yes answer. The render tree is written directly with RenderTreeBuilder calls, so
 * each sequence number must stay a fixed constant for Blazor's diffing to match frames.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNetwork;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionNetwork;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionNetwork
{
    public class Index : ComponentBase
    {
        [Inject]
        public IModalService ModalService { get; set; } = default!;

        [Inject]
        public IToastService ToastService { get; set; } = default!;

        [Inject]
        public Services.IServiceFactory ServiceFactory { get; set; } = default!;

        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }


        /// <summary>
        /// Loads once on first initialization; nothing here reloads when ProductID or
        /// ProductVersionID change afterwards.
        /// </summary>
        protected override Task OnInitializedAsync()
        {
            return Load();
        }

        private async Task Load()
        {
            // Rendering before the await lets the spinner appear while the list call is still
            // pending.
            IsLoading = true;
            StateHasChanged();

            try
            {
                // Each view model receives ProductID and the modal service so its own Edit method
                // can open a modal without reaching back into this component.
                Items = (await ServiceFactory.CreateProductVersionNetworksService().List(ProductID, ProductVersionID))
                    .Select(x => x.ToSummaryViewModel(ProductID, this.ModalService))
                    .ToList();
            }
            finally
            {
                // The finally block clears the spinner even when List throws; the exception itself
                // still propagates to the caller.
                IsLoading = false;
                StateHasChanged();
            }
        }

        public async Task Create()
        {
            // The parameter keys come from nameof on the Create component's properties, so
            // renaming those properties updates the keys rather than silently leaving them
            // unmatched.
            var result = await ModalService.Show<Create>("Add Network", new Dictionary<string, object>
            {
                { nameof(ProductVersionNetwork.Create.ProductID), this.ProductID },
                { nameof(ProductVersionNetwork.Create.ProductVersionID), this.ProductVersionID },
            });

            // Cancelling or closing the modal returns something other than OK, so the list is left
            // as it was.
            if (result.Result == ModalResult.OK)
                await Load();
        }

        public async Task Edit(SummaryViewModel vm)
        {
            // The view model opens its own edit modal and hands back only the result, which
            // decides whether to reload.
            var result = await vm.Edit();

            if (result == ModalResult.OK)
                await Load();
        }

        public async Task Delete(SummaryViewModel vm)
        {
            var modalResult = await ModalService.Show<ConfirmModalContent>($"Delete '{vm.Network.Protocol}'?", new Dictionary<string, object>
               {
                    { nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{vm.Network.Protocol}'? This action cannot be undone." },
                    { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Danger }
               });

            // Only a Yes answer deletes; any other result does nothing.
            if (modalResult.Result == ModalResult.Yes)
            {
                try
                {
                    // A failure in either the delete or the reload falls into the catch, so the
                    // success toast shows only after both finish.
                    await ServiceFactory.CreateProductVersionNetworksService().Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionNetworkID);
                    await Load();

                    ToastService.Show(new ToastOptions
                    {
                        Title = "Delete Successful!",
                        Message = $"'{vm.Network.Protocol}' was successfully deleted.",
                        ToastLevel = ToastLevel.Success
                    });
                }
                catch (Exception ex)
                {
                    // The exception text goes only to the console, while the user sees a generic
                    // error toast.
                    System.Console.WriteLine(ex.Message);
                    ToastService.Show(new ToastOptions
                    {
                        Title = "Error",
                        Message = "An error occurred during the delete.",
                        ToastLevel = ToastLevel.Error
                    });
                }
            }
        }


        public bool IsLoading { get; private set; }

        /// <summary>
        /// Starts as an empty list so the table can render before the first load completes.
        /// </summary>
        public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The overlay wraps the whole view, and IsVisible follows IsLoading on every render.
            builder.OpenComponent<SpinnerOverlay>(0);
            builder.AddAttribute(1, "IsVisible", IsLoading);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<Header>(3);
                content.AddAttribute(4, "SizeCssClass", "small");
                content.AddAttribute(5, "Text", "Networks");
                content.CloseComponent();

                content.OpenElement(7, "section");
                content.AddAttribute(8, "class", "control-container");
                content.OpenElement(9, "a");
                content.AddAttribute(10, "class", "float-right");
                content.AddAttribute(11, "title", "Add a new network.");
                // Passing this as the receiver makes Blazor re-render this component once Create
                // completes.
                content.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Create));
                content.AddMarkupContent(13, "<i class=\"oi oi-plus\"></i>");
                content.CloseElement();
                content.CloseElement();

                content.OpenComponent<Table<SummaryViewModel>>(15);
                content.AddAttribute(16, "Items", (IEnumerable<SummaryViewModel>)Items);
                content.AddAttribute(17, "HeaderRow", (RenderFragment)(header =>
                {
                    // Two header cells match the two cells each row emits: the protocol and the
                    // action icons.
                    header.AddMarkupContent(18, "<th>Protocol</th>\r\n            <th></th>");
                }));
                content.AddAttribute(19, "RowTemplate", (RenderFragment<SummaryViewModel>)(item => row =>
                {
                    row.OpenElement(20, "td");
                    row.AddContent(21, item.Network.Protocol);
                    row.CloseElement();

                    row.OpenElement(23, "td");
                    row.AddAttribute(24, "class", "control-container w-25");

                    row.OpenElement(25, "a");
                    row.AddAttribute(26, "class", "float-right");
                    row.AddAttribute(27, "title", "Delete this network.");
                    // The lambda captures the row's own item, so each icon acts on its own
                    // network.
                    row.AddAttribute(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Delete(item)));
                    // Stopping propagation keeps the icon click from also reaching enclosing
                    // elements of the row.
                    row.AddEventStopPropagationAttribute(29, "onclick", true);
                    row.AddMarkupContent(30, "<i class=\"oi oi-x\"></i>");
                    row.CloseElement();

                    row.OpenElement(32, "a");
                    row.AddAttribute(33, "class", "float-right");
                    row.AddAttribute(34, "title", "Edit this network.");
                    row.AddAttribute(35, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Edit(item)));
                    row.AddEventStopPropagationAttribute(36, "onclick", true);
                    row.AddMarkupContent(37, "<i class=\"oi oi-pencil\"></i>");
                    row.CloseElement();

                    row.CloseElement();
                }));
                // The details template receives the parent product IDs plus the item's network ID,
                // so Details can identify the entry on its own.
                content.AddAttribute(38, "ChildTemplate", (RenderFragment<SummaryViewModel>)(item => child =>
                {
                    child.OpenComponent<Details>(39);
                    child.AddAttribute(40, "ProductID", ProductID);
                    child.AddAttribute(41, "ProductVersionID", ProductVersionID);
                    child.AddAttribute(42, "ProductVersionNetworkID", item.ProductVersionNetworkID);
                    child.CloseComponent();
                }));
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
