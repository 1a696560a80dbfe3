/*
 * Shows the DBMS entries of one product version as an expandable table and drives adding, editing
 * and deleting them. Load fetches the list through a service made by ServiceFactory and turns each
 * record into a SummaryViewModel. Create, Edit and Delete each open a modal and call Load again
 * only when the modal reports OK or Yes, so the table refreshes after a change. IsLoading drives
 * the spinner overlay around everything, and each row's child template renders a Details component
 * for that entry.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyDbms;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRemoteClientTechnologyDbms
{
    public class Index : ComponentBase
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

		/// <summary>
		/// True only while Load is running; bound to the spinner overlay.
		/// </summary>
		public bool IsLoading { get; private set; }

		/// <summary>
		/// Starts empty so the table can render before the first Load finishes; Load replaces the
		/// whole collection rather than changing it in place.
		/// </summary>
		public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

		protected override Task OnInitializedAsync() => Load();

		private async Task Load()
		{
			IsLoading = true;
			// Forces a render now so the spinner appears before the service call is awaited.
			StateHasChanged();
			try
			{
				// Each item receives ProductID and ModalService so it can open its own edit dialog
				// later, which Edit relies on.
				Items = (await ServiceFactory.CreateProductVersionRemoteClientTechnologyDbmsesService()
					.List(ProductID, ProductVersionID))
					.Select(x => x.ToSummaryViewModel(ProductID, ModalService))
					.ToList();
			}
			finally
			{
				// Placed in finally so the spinner clears even when the list call throws; the
				// exception still propagates to the caller.
				IsLoading = false;
				StateHasChanged();
			}
		}

		public async Task Create()
		{
			// The dictionary keys match the parameter names declared on Create.
			var modal = await ModalService.Show<Create>("Add Remote Client Technology Application Publishing Product", new Dictionary<string, object>()
			{
				{ "ProductID", ProductID },
				{ "ProductVersionID", ProductVersionID }
			});
			if (modal.Result == ModalResult.OK)
				await Load();
		}

		public async Task Edit(SummaryViewModel vm)
		{
			// The summary item opens the edit modal itself, using the ModalService it was given in
			// Load.
			var modalResult = await vm.Edit();
			if (modalResult == ModalResult.OK)
				await Load();
		}

		public async Task Delete(SummaryViewModel vm)
		{
			var modal = await ModalService.Show<ConfirmModalContent>($"Delete '{vm.Dbms.Name}'?", new Dictionary<string, object>()
			{
				{ "Message", $"Are you sure you wish to delete '{vm.Dbms.Name}'? This action cannot be undone." },
				{ "ModalLevel", ConfirmModalLevel.Danger }
			});
			// Only an explicit Yes deletes; any other result leaves the list untouched.
			if(modal.Result == ModalResult.Yes)
			{
				try
				{
					// Load runs inside the same try, so a failure in the reload after a successful
					// delete also ends in the error toast.
					await ServiceFactory.CreateProductVersionRemoteClientTechnologyDbmsesService().Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionRemoteClientTechnologyDbmsID);
					await Load();
					ToastService.Show(new ToastOptions()
					{
						Title = "Delete Successful!",
						Message = $"'{vm.Dbms.Name}' was successfully deleted.",
						ToastLevel = ToastLevel.Success
					});
				}
				catch (Exception ex)
				{
					// The exception text goes only to the console; the user sees a generic
					// message.
					Console.WriteLine(ex.Message);
					ToastService.Show(new ToastOptions()
					{
						Title = "Error",
						Message = "An error occurred during the delete.",
						ToastLevel = ToastLevel.Error
					});
				}
			}
		}

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<SpinnerOverlay>(0);
			builder.AddAttribute(1, "IsVisible", IsLoading);
			builder.AddAttribute(2, "ChildContent", (RenderFragment)(overlayBuilder =>
			{
				overlayBuilder.OpenComponent<Header>(3);
				overlayBuilder.AddAttribute(4, "SizeCssClass", "small");
				overlayBuilder.AddAttribute(5, "Text", "Remote Client Technology DBMSes");
				overlayBuilder.CloseComponent();

				overlayBuilder.OpenElement(7, "section");
				overlayBuilder.AddAttribute(8, "class", "control-container");
				overlayBuilder.OpenElement(9, "a");
				overlayBuilder.AddAttribute(10, "class", "float-right");
				overlayBuilder.AddAttribute(11, "title", "Add a new remote client technology DBMS.");
				overlayBuilder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Create));
				overlayBuilder.AddMarkupContent(13, "<i class=\"oi oi-plus\"></i>");
				overlayBuilder.CloseElement();
				overlayBuilder.CloseElement();

				overlayBuilder.OpenComponent<Table<SummaryViewModel>>(15);
				overlayBuilder.AddAttribute(16, "Items", (IEnumerable<SummaryViewModel>)Items);
				overlayBuilder.AddAttribute(17, "HeaderRow", (RenderFragment)(headerBuilder =>
				{
					// Two header cells, matching the name cell and the controls cell of each row.
					headerBuilder.AddMarkupContent(18, "<th>Name</th>\r\n            <th></th>");
				}));
				overlayBuilder.AddAttribute(19, "RowTemplate", (RenderFragment<SummaryViewModel>)(item => rowBuilder =>
				{
					rowBuilder.OpenElement(20, "td");
					rowBuilder.AddContent(21, item.Dbms.Name);
					rowBuilder.CloseElement();
					rowBuilder.OpenElement(23, "td");
					rowBuilder.AddAttribute(24, "class", "control-container w-25");
					rowBuilder.OpenElement(25, "a");
					rowBuilder.AddAttribute(26, "class", "float-right");
					rowBuilder.AddAttribute(27, "title", "Delete this remote client technology DBMS.");
					// The lambda captures this row's item, so each delete link acts on its own
					// entry.
					rowBuilder.AddAttribute(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await Delete(item)));
					// Stops the click from bubbling to enclosing elements such as the table row,
					// so pressing the icon does not also trigger a click handler on the row.
					rowBuilder.AddEventStopPropagationAttribute(29, "onclick", true);
					rowBuilder.AddMarkupContent(30, "<i class=\"oi oi-x\"></i>");
					rowBuilder.CloseElement();
					rowBuilder.OpenElement(32, "a");
					rowBuilder.AddAttribute(33, "class", "float-right");
					rowBuilder.AddAttribute(34, "title", "Edit this remote client technology DBMS.");
					rowBuilder.AddAttribute(35, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await Edit(item)));
					rowBuilder.AddEventStopPropagationAttribute(36, "onclick", true);
					rowBuilder.AddMarkupContent(37, "<i class=\"oi oi-pencil\"></i>");
					rowBuilder.CloseElement();
					rowBuilder.CloseElement();
				}));
				overlayBuilder.AddAttribute(38, "ChildTemplate", (RenderFragment<SummaryViewModel>)(item => childBuilder =>
				{
					// Expanded content for a row; the entry ID joins the page's product and
					// version IDs to identify the entry.
					childBuilder.OpenComponent<Details>(39);
					childBuilder.AddAttribute(40, "ProductID", (object)ProductID);
					childBuilder.AddAttribute(41, "ProductVersionID", (object)ProductVersionID);
					childBuilder.AddAttribute(42, "ProductVersionRemoteClientTechnologyDbmsID", (object)item.ProductVersionRemoteClientTechnologyDbmsID);
					childBuilder.CloseComponent();
				}));
				overlayBuilder.CloseComponent();
			}));
			builder.CloseComponent();
		}
	}
}
