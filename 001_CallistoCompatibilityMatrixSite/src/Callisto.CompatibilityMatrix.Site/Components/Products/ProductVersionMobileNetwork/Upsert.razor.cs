/*
 * Modal body for adding or editing one mobile network of a product version; on init it passes the
 * three IDs to the injected view model, which does the loading.
 */
#pragma warning disable 1591, 282
namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileNetwork;

using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileNetwork;
using Microsoft.AspNetCore.Components;
using System;
using System.Threading.Tasks;

public partial class Upsert : ComponentBase, IModalContent
{
	[Parameter]
	public string Title { get; set; }

	[Parameter]
	public int ProductID { get; set; }

	[Parameter]
	public int ProductVersionID { get; set; }

	/// <summary>
	/// Null when opened from Index.Create, which supplies only the product and version IDs.
	/// </summary>
	[Parameter]
	public Guid? MobileNetworkID { get; set; }

	[Inject]
	private UpsertViewModel ViewModel { get; set; }

	protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID, MobileNetworkID);
}
