/*
 * Backs a modal form that adds a lifecycle policy to one product version. Load stores the product
 * and version IDs and fills the policy options from the lifecycle policies service. Save maps this
 * instance to a create DTO, posts it under those IDs, reports the outcome in a toast and closes
 * the modal. ProductID and ProductVersionID have private setters and only Load assigns them, so
 * calling Save before Load sends 0 for both.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Shared.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLifecyclePolicy;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLifecyclePolicy;

internal class CreateViewModel
{
    readonly IModalService modalService;
    readonly IToastService toastService;
    readonly IServiceFactory serviceFactory;

    public CreateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        // Starts empty so a view can enumerate the options before Load has finished.
        SelectableLifecyclePolicies = new List<SelectOptionViewModel>();
    }

    public async Task Load(int productID, int productVersionID)
    {
        ProductID = productID;
        ProductVersionID = productVersionID;
        // Load sets no IsLoading flag and has no try block, so a failing List call reaches the
        // caller with the IDs already set.
        SelectableLifecyclePolicies = await GetSelectableLifecyclePolicies();
    }

    public async Task Save()
    {
        try
        {
            IsLoading = true;

            var model = this.ToCreateDto();
            var service = this.serviceFactory.CreateProductVersionLifecyclePoliciesService();
            var response = await service.Create(this.ProductID, this.ProductVersionID, model);

            this.toastService.Show(new()
            {
                Title = "Success",
                Message = "Lifecycle policy was created successfully!",
                ToastLevel = ToastLevel.Success
            });

            this.modalService.Close(new ModalResponse(ModalResult.OK, response));
        }
        catch (Exception ex)
        {
            this.toastService.Show(new()
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });

            // After a failure the modal is still closed, as a cancel, rather than left open with
            // the entered values.
            Close();
        }
        finally
        {
            // Runs on both paths, so IsLoading is false again after success or failure.
            IsLoading = false;
        }
    }

    public void Close()
    {
        this.modalService.Close(ModalResponse.Cancel);
    }

    async Task<IEnumerable<SelectOptionViewModel>> GetSelectableLifecyclePolicies()
    {
        var service = this.serviceFactory.CreateLifecyclePoliciesService();
        var response = await service.List();
        // The projection is deferred: each enumeration of the result builds new option objects
        // from response.Items without calling List again.
        var selectableLifecyclePolicies = response.Items.Select(x => new SelectOptionViewModel()
        {
            Value = x.ID.ToString(),
            Text = x.Name
        });

        return selectableLifecyclePolicies;
    }

    [Required]
    public int ProductID
    {
        get;
        private set;
    }

    [Required]
    public int ProductVersionID
    {
        get;
        private set;
    }

    [Required]
    public int LifecyclePolicyID
    {
        get;
        set;
    }

    /// <summary>
    /// The validator gets LifecyclePolicyID as a string, so renaming that property is not caught by
    /// the compiler; whether the date is required depends on that property and the values 1 and 2.
    /// </summary>
    [Display(Name = "Support End Date")]
    [RequiredIf("LifecyclePolicyID", 1, 2)]
    public DateTime? SupportEndDT
    {
        get;
        set;
    }

    public bool IsLoading
    {
        get;
        private set;
    }

    public IEnumerable<SelectOptionViewModel> SelectableLifecyclePolicies
    {
        get;
        private set;
    }
}
