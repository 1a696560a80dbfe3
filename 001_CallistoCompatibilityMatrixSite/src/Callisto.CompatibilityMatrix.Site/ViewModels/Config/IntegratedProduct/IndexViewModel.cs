/*
 * Drives the integrated product list page. Load fills Items with one Item per entry from the
 * service's List call. Each Item can open an edit modal for its own record, and Add opens the
 * create modal. When a modal returns Ok with the expected response type, the table is updated in
 * place from that data, without asking the service for the list again. The page and every row
 * share one modal service.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.IntegratedProduct
{
    internal class IndexViewModel
    {
        /// <summary>
        /// Empty at first so the table can render before Load. Load assigns a fresh list rather
        /// than adding to this one.
        /// </summary>
        public ICollection<Item> Items { get; set; } = new List<Item>();

        /// <summary>
        /// One table row. It holds the modal service itself so each row can start its own edit.
        /// </summary>
        public class Item : Callisto.AspNetCore.Components.Blazor.ITableViewModel
        {
            private readonly IModalService modalService;

            public Item(Callisto.AspNetCore.Components.Blazor.IModalService modalService)
            {
                this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            }

            public async Task Edit()
            {
                // The parameter key is the string "ID" from nameof, handing the row's ID to the
                // Update component so it loads that record.
                var result = await modalService.Show<Site.Components.Config.IntegratedProduct.Update>("Edit Integrated Product", new Dictionary<string, object>
                {
                    { nameof(UpdateViewModel.ID), this.ID }
                });

                if (result.Result == Callisto.AspNetCore.Components.Blazor.ModalResult.Ok)
                {
                    // Only an Ok result carrying an integrated product GetResponse changes the
                    // row. Cancel, null data or another type leave it untouched.
                    if (result.Data is Shared.Model.Config.IntegratedProduct.GetResponse response)
                    {
                        this.ID = response.ID;
                        this.Name = response.Name;
                    }
                }
            }

            public int ID { get; set; }
            public string Name { get; set; }

            public bool ShowChildContent { get; set; }
        }

        private readonly IModalService modalService;
        private readonly IServiceFactory serviceFactory;

        public IndexViewModel(Callisto.AspNetCore.Components.Blazor.IModalService modalService, IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load()
        {
            try
            {
                this.IsLoading = true;

                var response = await this.serviceFactory.CreateIntegratedProductsService().List();

                // Example: entries {1, "Alpha"} and {4, "Beta"} become two rows with those IDs and
                // names, each holding the page's modal service.
                this.Items = response.Items.Select(x => new Item(this.modalService)
                {
                    ID = x.ID,
                    Name = x.Name
                }).ToList();
            }
            finally
            {
                this.IsLoading = false;
            }
        }

        public async Task Add()
        {
            // Waits for the create dialog to close before inspecting its result.
            var result = await modalService.Show<Site.Components.Config.IntegratedProduct.Create>("Add Integrated Product");

            if (result.Result == Callisto.AspNetCore.Components.Blazor.ModalResult.Ok)
            {
                // A Cancel result, or data that is not a CreateResponse, adds no row.
                if (result.Data is Shared.Model.Config.IntegratedProduct.CreateResponse response)
                {
                    // Appended locally without reloading, so the new product shows at the end of
                    // the current table.
                    this.Items.Add(new Item(modalService)
                    {
                        ID = response.ID,
                        Name = response.Name
                    });
                }
            }
        }

        public bool IsLoading { get; private set; }
    }
}
