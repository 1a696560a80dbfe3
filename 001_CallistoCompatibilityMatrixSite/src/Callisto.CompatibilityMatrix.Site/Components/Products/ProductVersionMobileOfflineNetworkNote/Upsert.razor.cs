/*
 * Modal content for adding or editing a mobile offline network note. Index's Create opens it with
 * only product and version IDs, so the nullable note ID stays null. Initialization passes all
 * three IDs to the injected UpsertViewModel's Load.
 */
using Microsoft.AspNetCore.Components;

using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileOfflineNetworkNote;
using System;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileOfflineNetworkNote;

public partial class Upsert : ComponentBase, IModalContent
{
    [Inject]
    UpsertViewModel ViewModel { get; set; }

    [Parameter]
    public string Title { get; set; }

    [Parameter]
    public int ProductID { get; set; }

    [Parameter]
    public int ProductVersionID { get; set; }
    
    [Parameter]
    public Guid? ProductVersionMobileOfflineNetworkNoteID { get; set; }

    protected override Task OnInitializedAsync()
    {
        return ViewModel.Load(ProductID, ProductVersionID, ProductVersionMobileOfflineNetworkNoteID);
    }
}
