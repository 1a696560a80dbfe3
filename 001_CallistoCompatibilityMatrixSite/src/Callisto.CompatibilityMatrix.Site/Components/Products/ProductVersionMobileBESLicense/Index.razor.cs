/*
 * Lists the mobile BES licenses linked to one product version in a table, with controls to add,
 * edit and delete entries and a details template for each row. On initialization, Load fetches the
 * list from a service created by ServiceFactory and maps each record to a SummaryViewModel. While
 * it runs, IsLoading drives a spinner overlay. Create and Edit reload the list only when their
 * modal reports OK. Delete asks for confirmation, calls the service, reloads and reports the
 * outcome in a toast. The markup is built by hand in BuildRenderTree rather than from a template.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBESLicense;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileBESLicense
{
    public class Index : ComponentBase
    {
        #region Injected Dependencies

        /// <summary>
        /// Set by dependency injection before any lifecycle method runs; the null! initializers
        /// only silence nullable warnings until then.
        /// </summary>
        [Inject] public IModalService ModalService { get; set; } = null!;

        [Inject] public IToastService ToastService { get; set; } = null!;

        [Inject] public IServiceFactory ServiceFactory { get; set; } = null!;

        #endregion Injected Dependencies

        #region Parameters

        /// <summary>
        /// Together with ProductVersionID, this scopes the list query and is passed to the Upsert
        /// modal and to each Details row.
        /// </summary>
        [Parameter] public int ProductID { get; set; }

        [Parameter] public int ProductVersionID { get; set; }

        #endregion Parameters

        #region ComponentBase Lifecycle

        /// <summary>
        /// Returning Load's task lets the framework await it; Load itself renders the spinner
        /// before its first await.
        /// </summary>
        protected override Task OnInitializedAsync()
        {
            return Load();
        }

        #endregion ComponentBase Lifecycle

        #region Data Mapping

        /// <summary>
        /// Calls StateHasChanged before awaiting so the spinner shows during the fetch, and clears
        /// IsLoading in finally so the overlay goes away even when the service throws. The
        /// exception still reaches the caller, and Items keeps its old value in that case because
        /// it is assigned only after List completes.
        /// </summary>
        private async Task Load()
        {
            IsLoading = true;
            StateHasChanged();

            try
            {
                // A new service instance is created on every load. ToList materializes the mapped
                // sequence so rendering does not re-run the mapping, and ModalService is handed to
                // each summary view model.
                Items = (await ServiceFactory.CreateProductVersionMobileBESLicensesService()
                    .List(ProductID, ProductVersionID))
                    .Select(x => x.ToSummaryViewModel(ProductID, ModalService)).ToList();
            }
            finally
            {
                IsLoading = false;
                StateHasChanged();
            }
        }

        #endregion Data Mapping

        #region UI Event Handling

        /// <summary>
        /// Opens Upsert with only the product and version IDs. With no MobileBESLicenseID, the
        /// modal starts with the license choice empty and enabled. Any result other than OK, such
        /// as a cancel, leaves the list as it is.
        /// </summary>
        public async Task Create()
        {
            var modalResult = await ModalService
                .Show<Upsert>("Add Mobile BES License",
                    new Dictionary<string, object>
                    {
                        { nameof(Upsert.ProductID), ProductID },
                        { nameof(Upsert.ProductVersionID), ProductVersionID },
                    });

            if (modalResult.Result == ModalResult.OK)
            {
                await Load();
            }
        }

        /// <summary>
        /// The summary view model runs the edit itself and returns a ModalResult, which is compared
        /// directly here; Create instead reads the Result of the modal's return value.
        /// </summary>
        public async Task Edit(SummaryViewModel vm)
        {
            var modalResult = await vm.Edit();
            if (modalResult == ModalResult.OK)
            {
                await Load();
            }
        }

        /// <summary>
        /// Only an answer of Yes deletes anything. The IDs for the delete come from the row's view
        /// model rather than from this component's parameters.
        /// </summary>
        public async Task Delete(SummaryViewModel vm)
        {
            var modalResult = await ModalService.Show<ConfirmModalContent>($"Delete '{vm.MobileBESLicense.Name}'?",
                new Dictionary<string, object>
                {
                    { nameof(ConfirmModalContent.Message),  $"Are you sure you wish to delete '{vm.MobileBESLicense.Name}'? This action cannot be undone." },
                    { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Danger },
                });

            if (modalResult.Result == ModalResult.Yes)
            {
                try
                {
                    await ServiceFactory.CreateProductVersionMobileBESLicensesService()
                    .Delete(vm.ProductID, vm.ProductVersionID, vm.MobileBESLicenseID);

                    // Reloading before the toast means the row is already gone when the success
                    // message appears.
                    await Load();

                    ToastService.Show(new()
                    {
                        Title = "Delete Successful!",
                        Message = $"'{vm.MobileBESLicense.Name}' was successfully deleted.",
                        ToastLevel = ToastLevel.Success,
                    });
                }
                catch (Exception ex)
                {
                    // Only the exception message is written to the console; the user sees a
                    // generic error toast.
                    Console.WriteLine(ex.Message);

                    ToastService.Show(new()
                    {
                        Title = "Error",
                        Message = "An error occurred during the delete.",
                        ToastLevel = ToastLevel.Danger,
                    });
                }
            }
        }

        /// <summary>
        /// Only Load writes this value; it is read by the spinner overlay.
        /// </summary>
        public bool IsLoading { get; private set; }

        #endregion UI Event Handling

        #region Rendering

        /// <summary>
        /// Sequence numbers are fixed literals that rise in source order. Blazor's diffing relies
        /// on that, so new frames need new, unique numbers. The spinner overlay wraps the header,
        /// the add control and the table.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SpinnerOverlay>(0);
            builder.AddAttribute(1, "IsVisible", (object)IsLoading);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<Header>(3);
                content.AddAttribute(4, "SizeCssClass", "small");
                content.AddAttribute(5, "Text", "Mobile BES Licenses");
                content.CloseComponent();
                content.AddMarkupContent(6, "\r\n\r\n    ");

                content.OpenElement(7, "section");
                content.AddAttribute(8, "class", "control-container");
                content.OpenElement(9, "a");
                content.AddAttribute(10, "class", "float-right");
                content.AddAttribute(11, "title", "Add a new mobile BES license.");
                content.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Create));
                content.AddMarkupContent(13, "<i class=\"oi oi-plus\"></i>");
                content.CloseElement();
                content.CloseElement();
                content.AddMarkupContent(14, "\r\n\r\n    ");

                // The table is given three templates: a header row, a row per item, and a child
                // area per item.
                content.OpenComponent<Table<SummaryViewModel>>(15);
                content.AddAttribute(16, "Items", (IEnumerable<SummaryViewModel>)Items);
                content.AddAttribute(17, "HeaderRow", (RenderFragment)(header =>
                {
                    header.AddMarkupContent(18, "<th>Name</th>\r\n            <th></th>");
                }));
                content.AddAttribute(19, "RowTemplate", (RenderFragment<SummaryViewModel>)(item => row =>
                {
                    row.OpenElement(20, "td");
                    row.AddContent(21, item.MobileBESLicense.Name);
                    row.CloseElement();
                    row.AddMarkupContent(22, "\r\n            ");

                    row.OpenElement(23, "td");
                    row.AddAttribute(24, "class", "control-container w-25");

                    row.OpenElement(25, "a");
                    row.AddAttribute(26, "class", "float-right");
                    row.AddAttribute(27, "title", "Delete this mobile BES license.");
                    // The lambda captures this row's item, so each icon acts on its own entry.
                    row.AddAttribute(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Delete(item)));
                    // Stops the click from bubbling to enclosing elements such as the row, so an
                    // icon click does only its own action.
                    row.AddEventStopPropagationAttribute(29, "onclick", true);
                    row.AddMarkupContent(30, "<i class=\"oi oi-x\"></i>");
                    row.CloseElement();
                    row.AddMarkupContent(31, "\r\n                ");

                    row.OpenElement(32, "a");
                    row.AddAttribute(33, "class", "float-right");
                    row.AddAttribute(34, "title", "Edit this mobile BES license.");
                    row.AddAttribute(35, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Edit(item)));
                    row.AddEventStopPropagationAttribute(36, "onclick", true);
                    row.AddMarkupContent(37, "<i class=\"oi oi-pencil\"></i>");
                    row.CloseElement();

                    row.CloseElement();
                }));
                // Each item's child area renders Details for that license, using the component's
                // product and version IDs together with the item's own license ID.
                content.AddAttribute(38, "ChildTemplate", (RenderFragment<SummaryViewModel>)(item => child =>
                {
                    child.OpenComponent<Details>(39);
                    child.AddAttribute(40, "ProductID", (object)ProductID);
                    child.AddAttribute(41, "ProductVersionID", (object)ProductVersionID);
                    child.AddAttribute(42, "MobileBESLicenseID", (object)item.MobileBESLicenseID);
                    child.CloseComponent();
                }));
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }

        #endregion Rendering

        #region View Model

        /// <summary>
        /// Starts empty so the table can render before the first load finishes; each Load replaces
        /// the whole collection.
        /// </summary>
        public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

        #endregion View Model
    }
}
