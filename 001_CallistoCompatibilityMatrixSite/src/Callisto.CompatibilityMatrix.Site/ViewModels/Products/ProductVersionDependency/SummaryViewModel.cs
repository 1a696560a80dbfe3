using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionDependency;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionDependency;

/// <summary>
/// Table row model for a product version prerequisite. Edit opens the Update component in a modal
/// titled "Edit Prerequisite", passing the row's three IDs keyed by their property names, and
/// returns the modal's result.
/// </summary>
public class SummaryViewModel : ITableViewModel
{
    private readonly IModalService modalService;

    public int ProductID { get; set; }

    public int ProductVersionID { get; set; }

    public int ProductVersionDependencyID { get; set; }

    /// <summary>
    /// Dependency has no initializer, unlike the details model, so whoever builds the row must
    /// assign it before the view reads it.
    /// </summary>
    public Config.Dependency.SummaryViewModel Dependency { get; set; }

    public bool ShowChildContent { get; set; }

    public SummaryViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    /// <summary>
    /// The keys are produced with nameof, so they stay equal to these property names.
    /// </summary>
    public async Task<ModalResult> Edit()
    {
        return (await modalService
            .Show<Update>(
                $"Edit Prerequisite",
                new Dictionary<string, object>
                {
                    { nameof(ProductID), ProductID },
                    { nameof(ProductVersionID), ProductVersionID },
                    { nameof(ProductVersionDependencyID), ProductVersionDependencyID },
                }))
            .Result;
    }
}
