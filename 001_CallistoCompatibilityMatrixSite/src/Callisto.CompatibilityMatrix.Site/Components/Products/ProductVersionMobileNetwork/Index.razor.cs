/*
 * Lists the mobile networks linked to one product version and lets the user add, edit or delete
 * them through modals. Load fetches the list from the service and maps each model into a summary
 * view model that also holds the modal service, setting IsLoading around the fetch. Create, Edit
 * and Delete each refresh the list only after a positive modal answer, and Delete reports its
 * outcome with a toast.
 */
#pragma warning disable 1591, 282
namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileNetwork;

using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileNetwork;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileNetwork;
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

public partial class Index : ComponentBase
{
	[Inject]
	public IModalService ModalService { get; set; }

	[Inject]
	public IToastService ToastService { get; set; }

	[Inject]
	public IServiceFactory ServiceFactory { get; set; }

	[Parameter]
	public int ProductID { get; set; }

	[Parameter]
	public int ProductVersionID { get; set; }

	public bool IsLoading { get; private set; }

	public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

	protected override Task OnInitializedAsync() => Load();

	private async Task Load()
	{
		IsLoading = true;
		// Renders the loading state before the await, so the flag is visible while the fetch runs.
		StateHasChanged();

		try
		{
			var models = await this.ServiceFactory.CreateProductVersionMobileNetworksService().List(this.ProductID, this.ProductVersionID);

			this.Items = models
				.Select(x => x.ToSummaryViewModel(this.ProductID, this.ModalService))
				.ToList();
		}
		finally
		{
			// Runs in finally so the loading state clears even when the fetch or mapping throws.
			IsLoading = false;
			StateHasChanged();
		}
	}

	public async Task Create()
	{
		var parameters = new Dictionary<string, object>()
		{
			{ "ProductID", this.ProductID },
			{ "ProductVersionID" , this.ProductVersionID },
		};

		var msg = await this.ModalService.Show<Upsert>("Add Mobile Network", parameters);

		// A cancelled or dismissed modal leaves the current list untouched.
		if (msg.Result == ModalResult.Ok)
		{
			await this.Load();
		}
	}

	public async Task Edit(SummaryViewModel vm)
	{
		// The view model opens its own edit modal with the modal service it received in Load.
		var msg = await vm.Edit();

		if (msg == ModalResult.Ok)
		{
			await this.Load();
		}
	}

	public async Task Delete(SummaryViewModel vm)
	{
		var msg = await this.ModalService
			.Show<ConfirmModalContent>
			(
				$"Delete '{vm.MobileNetwork.Name}'?",
				new Dictionary<string, object>()
				{
					{ "Message", $"Are you sure you wish to delete '{vm.MobileNetwork.Name}'? This action cannot be undone." },
					{ "ModalLevel", ConfirmModalLevel.Danger },
				}
			);

		// Confirmation compares against Yes, not Ok, matching the confirm modal's answers.
		if (msg.Result == ModalResult.Yes)
		{
			try
			{
				await this.ServiceFactory.CreateProductVersionMobileNetworksService().Delete(vm.ProductID, vm.ProductVersionID, vm.MobileNetworkID);
				await this.Load();
				this.ToastService.Show(new ToastOptions() { Title = "Delete Successful!", Message = $"'{vm.MobileNetwork.Name}' was successfully deleted.", ToastLevel = ToastLevel.Success });
			}
			catch (Exception e)
			{
				// This also catches a failed reload after a successful delete, so that case shows
				// the error toast as well.
				Console.WriteLine(e.Message);
				this.ToastService.Show(new ToastOptions() { Title = "Error", Message = "An error occurred during the delete.", ToastLevel = ToastLevel.Error });
			}
		}
	}
}
