/*
 * Row model for a product version's lifecycle policies table; Edit opens the Update component in a
 * modal, keyed by the row's three IDs, and returns the modal's result.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionLifecyclePolicy;
using LifecyclePolicySummaryViewModel = Callisto.CompatibilityMatrix.Site.ViewModels.Config.LifecyclePolicy.SummaryViewModel;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLifecyclePolicy;

public class SummaryViewModel : ITableViewModel
{
    readonly IModalService modalService;

    public SummaryViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    public async Task<ModalResult> Edit()
    {
        // The keys are plain strings and are not checked by the compiler against the parameters
        // Update declares.
        var parameters = new Dictionary<string, object>
        {
            { "ProductID", this.ProductID },
            { "ProductVersionID", this.ProductVersionID },
            { "ProductVersionLifecyclePolicyID", this.ProductVersionLifecyclePolicyID }
        };

        var response = await this.modalService.Show<Update>("Edit Lifecycle Policy", parameters);

        // Only the ModalResult is returned; any payload carried in the response is dropped.
        return response.Result;
    }

    public int ProductID
    {
        get;
        set;
    }

    public int ProductVersionID
    {
        get;
        set;
    }

    public int ProductVersionLifecyclePolicyID
    {
        get;
        set;
    }

    /// <summary>
    /// Has no initializer, so this stays null until whoever builds the row assigns it.
    /// </summary>
    public LifecyclePolicySummaryViewModel LifecyclePolicy
    {
        get;
        set;
    }

    public bool ShowChildContent
    {
        get;
        set;
    }
}
