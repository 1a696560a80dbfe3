/*
 * Shows one mobile offline network note: its three identifying parameters go to the injected
 * DetailsViewModel, which loads the note during initialization.
 */
using Microsoft.AspNetCore.Components;

using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileOfflineNetworkNote;
using System;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileOfflineNetworkNote;

public partial class Details : ComponentBase
{
    [Parameter]
    public int ProductID { get; set; }

    [Parameter]
    public int ProductVersionID { get; set; }

    [Parameter]
    public Guid ProductVersionMobileOfflineNetworkNoteID { get; set; }

    [Inject]
    DetailsViewModel ViewModel { get; set; }

    /// <summary>
    /// Runs once per component instance, so later parameter changes do not reload.
    /// </summary>
    protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID, ProductVersionMobileOfflineNetworkNoteID);
}
