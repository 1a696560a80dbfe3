/*
 * Lists the operating-system entries of one product version in a table and handles adding, editing
 * and deleting them through modal dialogs. Load gets the list from a service built by the injected
 * factory and maps each result to a SummaryViewModel. It toggles IsLoading around the request so
 * the spinner overlay shows. Create, Edit and Delete reload the list only when their dialog
 * returns the expected result, and Delete also reports the outcome in a toast. Each row has edit
 * and delete links, and its child template shows a Details component for that entry.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem;

public class Index : ComponentBase
{
    [Inject]
    public IModalService ModalService { get; set; }

    [Inject]
    public IToastService ToastService { get; set; }

    [Inject]
    public IServiceFactory ServiceFactory { get; set; }

    [Parameter]
    public int ProductID { get; set; }

    [Parameter]
    public int ProductVersionID { get; set;}

    public bool IsLoading { get; private set; }

    /// <summary>
    /// Starts as an empty list so the table can render before the first Load finishes. Load
    /// replaces the list rather than changing it in place.
    /// </summary>
    public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

    protected override Task OnInitializedAsync()
    {
        return Load();
    }

    private async Task Load()
    {
        // StateHasChanged runs before the await so the overlay is rendered visible while the
        // request is in progress.
        IsLoading = true;
        StateHasChanged();

        try
        {
            Items = (await ServiceFactory.CreateProductVersionEnterpriseAncillaryServerOperatingSystemsService().List(ProductID, ProductVersionID))
                .Select(x => x.ToSummaryViewModel(ProductID, ModalService)).ToList();
        }
        finally
        {
            // This runs even when the request or the mapping throws, so the spinner is always
            // cleared. The exception still propagates to the caller.
            IsLoading = false;
            StateHasChanged();
        }
    }

    public async Task Create()
    {
        // The parameter keys use nameof so they match the ProductID and ProductVersionID parameter
        // names on the Create component.
        var modal = await ModalService.Show<Create>("Add Enterprise Ancillary Server Operating System", new Dictionary<string, object>()
        {
            {nameof(ProductID), ProductID},
            {nameof(ProductVersionID), ProductVersionID}
        });

        var result = modal.Result;
        // Any other result leaves the current list as it is, with no reload.
        if (result == ModalResult.OK)
            await Load();
    }

    public async Task Edit(SummaryViewModel vm)
    {
        // Editing is delegated to the row's view model, which Load built with the modal service.
        // The list is reloaded only when the result is OK.
        var result = await vm.Edit();
        if (result == ModalResult.OK)
            await Load();            
    }

    public async Task Delete(SummaryViewModel vm)
    {
        var modal = await ModalService.Show<ConfirmModalContent>("Delete '" + vm.OperatingSystem.Name + "'?", new Dictionary<string, object>()
        {
            { nameof(ConfirmModalContent.Message), "Are you sure you wish to delete '" + vm.OperatingSystem.Name + "'? This action cannot be undone."},
            { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Danger}
        });

        var result = modal.Result;
        // Only an explicit Yes deletes. The record is identified by the row's own product, version
        // and entry IDs.
        if(result == ModalResult.Yes) {
            try {
                await ServiceFactory.CreateProductVersionEnterpriseAncillaryServerOperatingSystemsService()
                    .Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionEnterpriseAncillaryServerOperatingSystemID);
                // The reload runs before the success toast. If either the delete or the reload
                // throws, the catch shows the error toast instead and writes only the exception
                // message to the console.
                await Load();
                ToastService.Show(new ToastOptions() {
                    Title = "Delete Successful!",
                    Message = "'" + vm.OperatingSystem.Name + "' was successfully deleted.",
                    ToastLevel = ToastLevel.Success
                });
            }
            catch(Exception ex) {
                Console.WriteLine(ex.Message);
                ToastService.Show(new ToastOptions() {
                    Title = "Error",
                    Message = "An error occurred during the delete.",
                    ToastLevel = ToastLevel.Error
                });
            }                
        }
    }    

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SpinnerOverlay>(0);
        builder.AddAttribute(1, "IsVisible", IsLoading);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)RenderContent);
        builder.CloseComponent();
    }

    private void RenderContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Header>(0);
        builder.AddAttribute(1, "SizeCssClass", "small");
        builder.AddAttribute(2, "Text", "Enterprise Ancillary Server Operating System");
        builder.CloseComponent();

        builder.OpenElement(3, "section");
        builder.AddAttribute(4, "class", "control-container");
        builder.OpenElement(5, "a");
        builder.AddAttribute(6, "class", "float-right");
        builder.AddAttribute(7, "title", "Add a new enterprise ancillary server operating system.");
        builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, (Func<Task>)Create));
        builder.AddMarkupContent(9, "<i class=\"oi oi-plus\"></i>");
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenComponent<Table<SummaryViewModel>>(10);
        builder.AddAttribute(11, "Items", Items);
        builder.AddAttribute(12, "HeaderRow", (RenderFragment)(header => header.AddMarkupContent(0, "<th>Description</th>\r\n            <th></th>")));
        // Both templates are curried lambdas: the Table passes in the item first and then the
        // builder, and both are forwarded to RenderRow or RenderDetails.
        builder.AddAttribute(13, "RowTemplate", (RenderFragment<SummaryViewModel>)(item => row => RenderRow(row, item)));
        builder.AddAttribute(14, "ChildTemplate", (RenderFragment<SummaryViewModel>)(item => child => RenderDetails(child, item)));
        builder.CloseComponent();
    }

    private void RenderRow(RenderTreeBuilder builder, SummaryViewModel item)
    {
        builder.OpenElement(0, "td");
        builder.AddContent(1, item.OperatingSystem.Name);
        builder.CloseElement();

        builder.OpenElement(2, "td");
        builder.AddAttribute(3, "class", "control-container w-25");

        builder.OpenElement(4, "a");
        builder.AddAttribute(5, "class", "float-right");
        builder.AddAttribute(6, "title", "Delete this enterprise ancillary server operating system.");
        // The lambda captures this row's item, so each link acts on its own entry. The Task
        // returned by Delete is awaited by the callback.
        builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Delete(item)));
        // Stopping propagation keeps this click from bubbling up to the enclosing row elements.
        builder.AddEventStopPropagationAttribute(8, "onclick", true);
        builder.AddMarkupContent(9, "<i class=\"oi oi-x\"></i>");
        builder.CloseElement();

        builder.OpenElement(10, "a");
        builder.AddAttribute(11, "class", "float-right");
        builder.AddAttribute(12, "title", "Edit this enterprise ancillary server operating system.");
        builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Edit(item)));
        builder.AddEventStopPropagationAttribute(14, "onclick", true);
        builder.AddMarkupContent(15, "<i class=\"oi oi-pencil\"></i>");
        builder.CloseElement();

        builder.CloseElement();
    }

    private void RenderDetails(RenderTreeBuilder builder, SummaryViewModel item)
    {
        builder.OpenComponent<Details>(0);
        builder.AddAttribute(1, "ProductID", ProductID);
        builder.AddAttribute(2, "ProductVersionID", ProductVersionID);
        // Details gets the page-level product and version IDs, plus the entry ID from this row.
        builder.AddAttribute(3, "ProductVersionEnterpriseAncillaryServerOperatingSystemID", item.ProductVersionEnterpriseAncillaryServerOperatingSystemID);
        builder.CloseComponent();
    }
}
