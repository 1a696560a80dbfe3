using System;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileWhitelistDevice;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileWhitelistDevice;

/// <summary>
/// Upsert Component.
/// </summary>
public partial class Upsert : ComponentBase, IModalContent
{
    /// <summary>
    /// Gets or sets the headre text.
    /// </summary>
    [Parameter]
    public string Title { get; set; } = null!;

    /// <summary>
    /// Gets or sets the product ID.
    /// </summary>
    [Parameter]
    public int ProductID { get; set; }

    /// <summary>
    /// Gets or sets the product version id.
    /// </summary>
    [Parameter]
    public int ProductVersionID { get; set; }

    /// <summary>
    /// Gets or sets the mobile whitelist device id.
    /// </summary>
    [Parameter]
    public Guid? MobileWhitelistDeviceID { get; set; }

    /// <inheritdoc />
    protected override Task OnInitializedAsync()
    {
        // MobileWhitelistDeviceID is null when opened from Index.Create, which passes only
        // ProductID and ProductVersionID.
        return ViewModel.Load(this.ProductID, this.ProductVersionID, this.MobileWhitelistDeviceID);
    }
}
