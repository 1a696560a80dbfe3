/*
 * Shows the enterprise ancillary server DBMS entries for one product version in a table, with add,
 * edit and delete actions. Load fetches the list through a service that ServiceFactory creates. It
 * maps each entry to a SummaryViewModel and shows a spinner overlay while the request runs. Create
 * and Delete open modals through ModalService, and Edit is handed to the row's own view model. A
 * confirmed change reloads the whole list, and each row expands into a Details component keyed by
 * the three IDs.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseAncillaryServerDbms;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseAncillaryServerDbms;

public class Index : ComponentBase
{
    [Inject]
    public IModalService ModalService { get; set; } = default!;
    [Inject]
    public IToastService ToastService { get; set; } = default!;
    [Inject]
    public IServiceFactory ServiceFactory { get; set; } = default!;
    [Parameter]
    public int ProductID { get; set; }
    [Parameter]
    public int ProductVersionID { get; set; }
    /// <summary>
    /// Load replaces this list wholesale. It starts empty, so the first render shows an empty table
    /// under the spinner.
    /// </summary>
    public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();
    public bool IsLoading { get; private set; }

    /// <summary>
    /// Initialization awaits the first Load, so the spinner is visible until the list arrives.
    /// </summary>
    protected override Task OnInitializedAsync() => Load();

    private async Task Load()
    {
        // The re-render is forced before the await so the overlay appears while the list request
        // is still running.
        IsLoading = true;
        StateHasChanged();

        try
        {
            // Each call creates a fresh service. Every entry gets ProductID and ModalService so
            // its summary can open its own edit modal later.
            Items = (await ServiceFactory.CreateProductVersionEnterpriseAncillaryServerDbmsesService().List(ProductID, ProductVersionID)).Select(x => x.ToSummaryViewModel(ProductID, ModalService)).ToList();
        }
        finally
        {
            // This runs in finally so the spinner clears even when List throws; the exception
            // still reaches the caller.
            IsLoading = false;
            StateHasChanged();
        }
    }

    public async Task Create()
    {
        // The dictionary keys must match parameter names on the Create component, which receives
        // the current product and version IDs.
        var mr = await ModalService.Show<Create>(
            "Add Enterprise Ancillary Server DBMS",
            new Dictionary<string, object>
            {
                { "ProductID", ProductID },
                { "ProductVersionID", ProductVersionID },
            });

        // Only an Ok result reloads; a cancelled dialog leaves Items as it is.
        if (mr.Result == ModalResult.Ok)
        {
            await Load();
        }
    }

    public async Task Edit(SummaryViewModel vm)
    {
        // The summary view model opens the edit modal itself with the ModalService it received in
        // Load.
        var mr = await vm.Edit();

        if (mr == ModalResult.Ok)
        {
            await Load();
        }
    }

    public async Task Delete(SummaryViewModel vm)
    {
        // The confirmation is shown at Danger level, and only a Yes answer goes on to the delete.
        var mr = await ModalService.Show<ConfirmModalContent>($"Delete '{vm.Dbms.Name}'?",
            new Dictionary<string, object>
            {
                    { nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{vm.Dbms.Name}'? This action cannot be undone." },
                    { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Danger }
            });

        if (mr.Result == ModalResult.Yes)
        {
            try
            {
                // The IDs come from the row's view model, not from this component's parameters.
                await ServiceFactory.CreateProductVersionEnterpriseAncillaryServerDbmsesService().Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionEnterpriseAncillaryServerDbmsID);

                // The reload runs before the success toast, so if the reload fails after a
                // completed delete, the catch shows the error toast instead.
                await Load();
                ToastService.Show(new ToastOptions() { Title = "Delete Successful!", Message = $"'{vm.Dbms.Name}' was successfully deleted.", ToastLevel = ToastLevel.Success });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                ToastService.Show(new ToastOptions() { Title = "Error", Message = $"An error occurred during the delete.", ToastLevel = ToastLevel.Danger });
            }
        }
    }

    /// <summary>
    /// Every sequence number is a fixed literal, so Blazor's diff can match the same nodes across
    /// renders. The overlay wraps the header, the add link and the table.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SpinnerOverlay>(0);
        builder.AddAttribute(1, "IsVisible", IsLoading);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<Header>(3);
            content.AddAttribute(4, "SizeCssClass", "small");
            content.AddAttribute(5, "Text", "Enterprise Ancillary Server DBMSes");
            content.CloseComponent();

            content.OpenElement(6, "section");
            content.AddAttribute(7, "class", "control-container");
            content.OpenElement(8, "a");
            content.AddAttribute(9, "class", "float-right");
            content.AddAttribute(10, "title", "Add a new enterprise ancillary server DBMS.");
            // The callback targets this component, so it re-renders after Create finishes.
            content.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Create));
            content.AddMarkupContent(12, "<i class=\"oi oi-plus\"></i>");
            content.CloseElement();
            content.CloseElement();

            content.OpenComponent<Table<SummaryViewModel>>(13);
            content.AddAttribute(14, "Items", (IEnumerable<SummaryViewModel>)Items);
            content.AddAttribute(15, "HeaderRow", (RenderFragment)(header =>
            {
                header.AddMarkupContent(16, "<th>Name</th>\r\n            <th></th>");
            }));
            // Each row renders the DBMS name and a cell with delete and edit links, each bound to
            // that row's item.
            content.AddAttribute(17, "RowTemplate", (RenderFragment<SummaryViewModel>)(item => row =>
            {
                row.OpenElement(18, "td");
                row.AddContent(19, item.Dbms.Name);
                row.CloseElement();
                row.OpenElement(20, "td");
                row.AddAttribute(21, "class", "control-container w-25");
                row.OpenElement(22, "a");
                row.AddAttribute(23, "class", "float-right");
                row.AddAttribute(24, "title", "Delete this enterprise ancillary server DBMS.");
                row.AddAttribute(25, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Delete(item)));
                // Stopping propagation keeps the icon click from bubbling up to the enclosing row
                // elements.
                row.AddEventStopPropagationAttribute(26, "onclick", true);
                row.AddMarkupContent(27, "<i class=\"oi oi-x\"></i>");
                row.CloseElement();
                row.OpenElement(28, "a");
                row.AddAttribute(29, "class", "float-right");
                row.AddAttribute(30, "title", "Edit this enterprise ancillary server DBMS.");
                row.AddAttribute(31, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Edit(item)));
                row.AddEventStopPropagationAttribute(32, "onclick", true);
                row.AddMarkupContent(33, "<i class=\"oi oi-pencil\"></i>");
                row.CloseElement();
                row.CloseElement();
            }));
            // The expanded child content passes the component's product IDs plus the row's own
            // entry ID to Details.
            content.AddAttribute(34, "ChildTemplate", (RenderFragment<SummaryViewModel>)(item => child =>
            {
                child.OpenComponent<Details>(35);
                child.AddAttribute(36, "ProductID", ProductID);
                child.AddAttribute(37, "ProductVersionID", ProductVersionID);
                child.AddAttribute(38, "ProductVersionEnterpriseAncillaryServerDbmsID", item.ProductVersionEnterpriseAncillaryServerDbmsID);
                child.CloseComponent();
            }));
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
