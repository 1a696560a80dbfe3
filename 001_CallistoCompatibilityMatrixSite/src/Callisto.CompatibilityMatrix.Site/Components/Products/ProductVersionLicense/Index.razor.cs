/*
 * Lists the licenses attached to one product version and lets the user add, edit or delete them.
 * Load fetches the list through a service made by IServiceFactory, maps each entry to a
 * SummaryViewModel and replaces Items. It toggles IsLoading around the call so the SpinnerOverlay
 * covers the table. Adding opens the Create dialog through IModalService, editing goes through the
 * row's own SummaryViewModel.Edit, and deleting asks for confirmation first. Each of these reloads
 * the whole list only when its dialog returns the matching positive result. Rows render in a
 * Table, with a Details component as the child template for each item.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLicense;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionLicense
{
    public class Index : ComponentBase
    {
        [Inject]
        public IModalService ModalService { get; set; } = null!;

        [Inject]
        public IToastService ToastService { get; set; } = null!;

        [Inject]
        public IServiceFactory ServiceFactory { get; set; } = null!;

        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }

        /// <summary>
        /// Starts empty so the table can render before the first load. Each successful load assigns
        /// a new list rather than changing this one in place.
        /// </summary>
        public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

        protected override Task OnInitializedAsync()
        {
            return Load();
        }

        /// <summary>
        /// StateHasChanged is called before the await so the spinner appears at once. The finally
        /// block clears IsLoading even when the service call throws, but the exception still
        /// reaches the caller.
        /// </summary>
        private async Task Load()
        {
            IsLoading = true;
            StateHasChanged();

            try
            {
                var model = await ServiceFactory.CreateProductVersionLicensesService().List(ProductID, ProductVersionID);

                // Items is assigned only after the mapping finishes, so if the service call
                // throws, the table keeps its previous rows.
                Items = model.Select(x => x.ToSummaryViewModel(ProductID, ModalService)).ToList();
            }
            finally
            {
                IsLoading = false;
                StateHasChanged();
            }
        }

        /// <summary>
        /// The dictionary keys must match the parameter names on Create, because they are passed to
        /// it as component parameters. Any result other than Ok skips the reload.
        /// </summary>
        public async Task Create()
        {
            var result = await ModalService.Show<Create>("Add License", new Dictionary<string, object>() {
                { "ProductID", ProductID },
                { "ProductVersionID", ProductVersionID },
            });

            if (result.Result == ModalResult.Ok)
            {
                await Load();
            }
        }

        public async Task Edit(SummaryViewModel vm)
        {
            // Edit on the summary shows its dialog and returns the ModalResult directly, while
            // Create reads result.Result from the modal service's return value.
            var result = await vm.Edit();

            if (result == ModalResult.Ok)
            {
                await Load();
            }
        }

        public async Task Delete(SummaryViewModel vm)
        {
            // The license name appears in both the title and the message. The Danger level is
            // passed through to the confirmation component.
            var result =
                await ModalService.Show<ConfirmModalContent>($"Delete '{vm.License.Name}'?",
                new Dictionary<string, object>() {
                    {
                        "Message",
                        $"Are you sure you wish to delete '{vm.License.Name}'? " +
                        $"This action cannot be undone."
                    },
                    { "ModalLevel", ConfirmModalLevel.Danger },
                });

            // Only ModalResult.Confirm goes on to the service, and any other result leaves the
            // license untouched.
            if (result.Result == ModalResult.Confirm)
            {
                try
                {
                    await ServiceFactory.CreateProductVersionLicensesService().Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionLicenseID);
                    // The reload runs after the delete so the table drops the removed row. The
                    // success toast appears only after both have finished.
                    await Load();

                    ToastService.Show(new ToastOptions()
                    {
                        Title = $"Delete Successful!",
                        Message = $"'{vm.License.Name}' was successfully deleted.",
                        ToastLevel = ToastLevel.Success
                    });
                }
                catch (Exception exc)
                {
                    // Any exception from the delete or the reload lands here. Its message goes to
                    // the console, and the user sees only a generic error toast.
                    Console.WriteLine(exc.Message);
                    ToastService.Show(new ToastOptions()
                    {
                        Title = $"Error",
                        Message = $"An error occurred during the delete.",
                        ToastLevel = ToastLevel.Error
                    });
                }
            }
        }

        /// <summary>
        /// Set only by Load and read by BuildRenderTree to show or hide the spinner.
        /// </summary>
        public bool IsLoading { get; private set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SpinnerOverlay>(0);
            builder.AddAttribute(1, "IsVisible", IsLoading);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildContent);
            builder.CloseComponent();
        }

        private void BuildContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Header>(0);
            builder.AddAttribute(1, "SizeCssClass", "small");
            builder.AddAttribute(2, "Text", "Licenses");
            builder.CloseComponent();

            builder.OpenElement(3, "section");
            builder.AddAttribute(4, "class", "control-container");
            builder.OpenElement(5, "a");
            builder.AddAttribute(6, "class", "float-right");
            builder.AddAttribute(7, "title", "Add a new license.");
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Create));
            builder.AddMarkupContent(9, "<i class=\"oi oi-plus\"></i>");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenComponent<Table<SummaryViewModel>>(10);
            builder.AddAttribute(11, "Items", Items);
            // The header markup holds two cells, matching the name cell and the control cell that
            // each row renders.
            builder.AddAttribute(12, "HeaderRow", (RenderFragment)(header => header.AddMarkupContent(0, "<th>Name</th>\r\n            <th></th>")));
            builder.AddAttribute(13, "RowTemplate", (RenderFragment<SummaryViewModel>)BuildRow);
            builder.AddAttribute(14, "ChildTemplate", (RenderFragment<SummaryViewModel>)BuildDetails);
            builder.CloseComponent();
        }

        /// <summary>
        /// Returns a separate fragment for each item, so the row's click handlers close over that
        /// row's own SummaryViewModel.
        /// </summary>
        private RenderFragment BuildRow(SummaryViewModel item) => builder =>
        {
            builder.OpenElement(0, "td");
            builder.AddContent(1, item.License.Name);
            builder.CloseElement();

            builder.OpenElement(2, "td");
            builder.AddAttribute(3, "class", "control-container w-25");

            builder.OpenElement(4, "a");
            builder.AddAttribute(5, "class", "float-right");
            builder.AddAttribute(6, "title", "Delete this license.");
            builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Delete(item)));
            // Keeps a click on this icon from bubbling up to the enclosing row and table elements.
            builder.AddEventStopPropagationAttribute(8, "onclick", true);
            builder.AddMarkupContent(9, "<i class=\"oi oi-x\"></i>");
            builder.CloseElement();

            // Both links float right, so the edit link, coming second, ends up to the left of the
            // delete link.
            builder.OpenElement(10, "a");
            builder.AddAttribute(11, "class", "float-right");
            builder.AddAttribute(12, "title", "Edit this license.");
            builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Edit(item)));
            builder.AddEventStopPropagationAttribute(14, "onclick", true);
            builder.AddMarkupContent(15, "<i class=\"oi oi-pencil\"></i>");
            builder.CloseElement();

            builder.CloseElement();
        };

        private RenderFragment BuildDetails(SummaryViewModel item) => builder =>
        {
            // Details gets the page's ProductID and ProductVersionID plus the row's
            // ProductVersionLicenseID, which together identify the record.
            builder.OpenComponent<Details>(0);
            builder.AddAttribute(1, "ProductID", ProductID);
            builder.AddAttribute(2, "ProductVersionID", ProductVersionID);
            builder.AddAttribute(3, "ProductVersionLicenseID", item.ProductVersionLicenseID);
            builder.CloseComponent();
        };
    }
}
