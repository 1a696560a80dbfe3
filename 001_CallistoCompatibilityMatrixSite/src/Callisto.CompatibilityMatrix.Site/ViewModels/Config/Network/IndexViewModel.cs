/*
 * Drives the network list table and the dialogs that add or edit its rows. Load replaces Items
 * with rows built from the networks service list. Add shows the Create component and appends a row
 * when the dialog returns OK with a CreateResponse. Each Item's Edit shows the Update component
 * for its own ID and copies the returned GetResponse back onto itself. After the first Load, the
 * list changes only through these modal results, without fetching it again.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.Network;
using Callisto.CompatibilityMatrix.Site.Components.Config.Network;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.Network;

internal class IndexViewModel
{
    private readonly IModalService modalService;
    private readonly IServiceFactory serviceFactory;

    /// <summary>
    /// Load assigns a new list instead of clearing this one, so any holder of the earlier
    /// collection keeps its old rows.
    /// </summary>
    public ICollection<Item> Items { get; set; } = new List<Item>();

    public IndexViewModel(
        IModalService modalService,
        IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public bool IsLoading { get; private set; } = false;

    public async Task Load()
    {
        try
        {
            IsLoading = true;

            var result = await serviceFactory
                .CreateNetworksService()
                .List();

            // Every row receives the same modal service, so its own Edit can open dialogs without
            // going back to this view model.
            this.Items = result
                .Items
                .Select(x =>
                    new Item(modalService)
                    {
                        ID = x.ID,
                        Protocol = x.Protocol
                    })
                .ToList();
        }
        finally
        {
            IsLoading = false;
        }
    }

    public async Task Add()
    {
        var response = await modalService.Show<Create>(
            title: "Add Network");

        // Both checks must pass to add a row. A cancelled dialog, or OK data that is not a
        // CreateResponse, leaves Items as they were.
        if (response.Result == ModalResult.OK)
        {
            if (response.Data is CreateResponse result)
            {
                this.Items.Add(
                    new Item(modalService)
                    {
                        ID = result.ID,
                        Protocol = result.Protocol
                    });
            }
        }
    }

    /// <summary>
    /// One table row. It holds its own modal service reference so that Edit works independently of
    /// the list.
    /// </summary>
    public class Item : ITableViewModel
    {
        private readonly IModalService modalService;

        public Item(
            IModalService modalService)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        }

        public int ID { get; set; }

        public string Protocol { get; set; } = default!;

        public async Task Edit()
        {
            // The parameter key is the name of the Update component's ID property, so the dialog
            // receives this row's ID under that name.
            var response = await modalService.Show<Update>(
                title: "Edit Network",
                parameters: new Dictionary<string, object>
                {
                    { nameof(Update.ID), ID }
                });

            if (response.Result == ModalResult.OK)
            {
                // Only a GetResponse is copied back. This matches the response the update view
                // models build in Save before closing with OK.
                if (response.Data is GetResponse result)
                {
                    this.ID = result.ID;
                    this.Protocol = result.Protocol;
                }
            }
        }

        public bool ShowChildContent { get; set; } = false;
    }
}
