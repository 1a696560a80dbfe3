/*
 * Blazor code-behind for a modal that creates a record under one product version. The component
 * takes the product and version IDs as parameters and, during initialization, hands them to the
 * Load method of an injected create view model. The injected view model is declared in a second
 * partial declaration of the same class.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct;

#pragma warning disable CSS0001 // By-design: We block initial rending until async initialzation is complete.
public partial class Create : ComponentBase, AspNetCore.Components.Blazor.IModalContent
{
    #region "Parameters"
    [Parameter]
    public string? Title { get; set; }
    [Parameter]
    public int ProductID { get; set; }
    [Parameter]
    public int ProductVersionID { get; set; }
    #endregion

    #region "Constructors"
    #endregion

    #region "Event Handlers"
    /// <summary>
    /// Returning Load's task directly means initialization completes only when the view model has
    /// finished loading. The framework has already set ProductID and ProductVersionID by this
    /// point, and any parameter the caller omits arrives as 0.
    /// </summary>
    protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID);
    #endregion
}
#pragma warning restore CSS0001

partial class Create
{
    #region "Properties"
    /// <summary>
    /// Dependency injection fills this when the component is created, before OnInitializedAsync
    /// runs; default! only silences the nullable warning.
    /// </summary>
    [Inject]
    private ViewModels.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.CreateViewModel ViewModel { get; set; } = default!;
    #endregion
}
