/*
 * Code-behind for a Blazor component that, when first initialized, has its injected
 * CreateViewModel load data for the ProductID and ProductVersionID it receives as parameters.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseClientOperatingSystem;
using Microsoft.AspNetCore.Components;

 namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseClientOperatingSystem;

 public partial class Create : ComponentBase, IModalContent
 {
     #region Parameters
 
     [Parameter] public string Title { get; set; }
 
     [Parameter] public int ProductID { get; set; }
     [Parameter] public int ProductVersionID { get; set; }

     #endregion

     #region Injections

     /// <summary>
     /// Blazor fills this injected property when it creates the component, before
     /// OnInitializedAsync runs, so ViewModel is set when Load is called.
     /// </summary>
     [Inject] private CreateViewModel ViewModel { get; set; }
 

	#endregion
 
     #region Lifecycle

     protected override async Task OnInitializedAsync()
     {
         await ViewModel.Load(ProductID, ProductVersionID);
     }

     #endregion
 
     #region Interface Implementations

     #endregion
 }
