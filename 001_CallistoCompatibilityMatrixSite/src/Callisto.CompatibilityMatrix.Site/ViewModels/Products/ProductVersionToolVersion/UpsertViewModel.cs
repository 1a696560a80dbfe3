/*
 * Backs a modal that sets which versions of a tool product are linked to a product version. Load
 * lists the tool versions with a membership flag for the given product, version and tool product,
 * and converts each one to a ConfigureViewModel row. The view edits IsMember on those rows. Save
 * maps every row, members and non-members alike, through ToUpsertDto and sends them all in one
 * Update call. It then closes with OK and the result, or shows the error and cancels.
 */
#nullable enable

using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionToolVersion;

internal class UpsertViewModel
{
    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;

    public ICollection<ConfigureViewModel> VersionConfigurations { get; set; } = new List<ConfigureViewModel>();
    /// <summary>
    /// Starts true, so nothing reports an empty list before Load runs; Load sets it to false only
    /// when the list comes back empty.
    /// </summary>
    public bool HasVersions { get; private set; } = true;

    public UpsertViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int productID, int productVersionID, int toolProductID)
    {
        try
        {
            IsLoading = true;

            // The IDs are stored before the fetch, so Save can still read them even if the list
            // call throws.
            ProductID = productID;
            ProductVersionID = productVersionID;
            ToolProductID = toolProductID;

            var isMemberMap = await serviceFactory
                .CreateProductVersionToolVersionsService()
                .List(productID, productVersionID, toolProductID);

            // ToList materializes the rows, so IsMember edits stay on the same objects that Save
            // later reads.
            VersionConfigurations = isMemberMap.Select(x => x.ToConfigureViewModel()).ToList();
            HasVersions = VersionConfigurations.Any();
        }
        finally
        {
            IsLoading = false;
        }
    }

    public async Task Save()
    {
        try
        {
            IsLoading = true;

            // The query is deferred: ToUpsertDto runs for each row only when Update enumerates the
            // sequence, and it reads IsMember as it is at that moment.
            var dto = VersionConfigurations.Select(x => x.ToUpsertDto());

            var result = await serviceFactory.CreateProductVersionToolVersionsService().Update(ProductID, ProductVersionID, ToolProductID, dto);

            toastService.Show(new ToastOptions
            {
                Title = "Success",
                Message = "Versions were updated successfully!",
                ToastLevel = ToastLevel.Success
            });

            modalService.Close(new ModalResponse(ModalResult.OK, result));
        }
        catch (Exception ex)
        {
            toastService.Show(new ToastOptions
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });

            // On failure the modal closes as Cancel, and the membership edits are discarded.
            Cancel();
        }
        finally
        {
            IsLoading = false;
        }
    }

    public void Cancel()
    {
        modalService.Close(ModalResponse.Cancel);
    }

    public int ProductID { get; set; }
    public int ProductVersionID { get; set; }
    public int ToolProductID { get; set; }
    public bool IsLoading { get; private set; }
}
