/*
 * Backs the add-tool-group modal. Load fills the product drop-down from the candidate products
 * that the tool groups service returns. Save creates a group for the chosen ProductID and closes
 * the modal with Confirm and the response. On failure it shows the error and closes the modal as
 * cancelled. Load must run before the form shows so the options exist.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroup;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ToolGroup;

internal class CreateViewModel
{
    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;

    public IEnumerable<SelectOptionViewModel> SelectableCandidateProducts { get; set; } = new List<SelectOptionViewModel>();

    public CreateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load()
    {
        // Load does not set IsLoading, so the form shows no busy state while the candidates are
        // fetched.
        this.SelectableCandidateProducts = await this.GetSelectableCandidateProducts();
    }

    public async Task Save()
    {
        try
        {
            this.IsLoading = true;

            var response = await this.serviceFactory.CreateToolGroupsService().Create(this.ProductID);

            this.toastService.Show(new ToastOptions { Title = "Success", Message = "Tool group was created successfully!", ToastLevel = ToastLevel.Success });
            this.modalService.Close(new ModalResponse(ModalResult.Confirm, response));
        }
        catch (Exception ex)
        {
            this.toastService.Show(new ToastOptions { Title = "Error", Message = ex.Message, ToastLevel = ToastLevel.Error });
            this.Close();
        }
        finally
        {
            this.IsLoading = false;
        }
    }

    public void Close()
    {
        this.modalService.Close(ModalResponse.Cancel);
    }

    private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableCandidateProducts()
    {
        // The candidate list is awaited here, but the Select below stays deferred and builds the
        // options when the view enumerates them.
        var candidates = await this.serviceFactory.CreateToolGroupsService().GetCandidateProductsForGroups();

        return candidates.Select(x => 
        {
            return new SelectOptionViewModel
            {
                Value = x.ProductID.ToString(),
                Text = x.Name,
            };
        });
    }

    [Required]
    public int ProductID { get; set; }

    public bool IsLoading { get; private set; }
}
