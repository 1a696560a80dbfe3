/*
 * Code-behind for a Blazor component that, on initialization, has its injected UpdateViewModel
 * load data from three parameters: ProductID, ProductVersionID and
 * ProductVersionEnterpriseClientOperatingSystemID.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseClientOperatingSystem;
using Microsoft.AspNetCore.Components;

 namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseClientOperatingSystem;

 public partial class Update : ComponentBase, IModalContent
 {
     #region Parameters
 
     [Parameter] public string Title { get; set; }
     [Parameter] public int ProductID { get; set; }
    [Parameter] public int ProductVersionID { get; set; }
     [Parameter] public int ProductVersionEnterpriseClientOperatingSystemID { get; set; }

     #endregion

     #region Injections

     [Inject] private UpdateViewModel ViewModel { get; set; }
 

	#endregion
 
     #region Lifecycle
 
     protected override async Task OnInitializedAsync()
     {
          
         // OnInitializedAsync runs once for each component instance, so if any of the three IDs
         // changes later on the same instance, Load is not called again.
         await ViewModel.Load(ProductID, ProductVersionID, ProductVersionEnterpriseClientOperatingSystemID);
     }


     #endregion

     #region Interface Implementations

     #endregion
 }
