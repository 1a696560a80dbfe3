/*
 * Backs a modal form that links a network to a product version. Load records the product and
 * version IDs and fills the dropdown from the networks list. Save turns the current state into a
 * create DTO, posts it and closes the modal with the outcome. Load must run first, because Save
 * reads ProductID and ProductVersionID, and their private setters are only assigned there.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionNetwork;

internal class CreateViewModel
{
    #region Fields

    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;

    #endregion

    #region Constructors

    public CreateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    #endregion

    #region Actions

    public async Task Load(int productID, int productVersionID)
    {
        ProductID = productID;
        ProductVersionID = productVersionID;
        // Unlike Save, Load leaves IsLoading alone, and a failure in List propagates to the
        // caller.
        SelectableNetworks = await GetSelectableNetworks();
    }

    public async Task Save()
    {
        try
        {
            IsLoading = true;

            var dto = MappingExtensions.ToCreateDto(this);

            var response = await serviceFactory.CreateProductVersionNetworksService()
                                               .Create(ProductID, ProductVersionID, dto);

            toastService.Show(new()
            {
                Title = "Success",
                Message = "Network was created successfully!",
                ToastLevel = ToastLevel.Success
            });

            // On success the modal closes with OK and carries the service response back to the
            // code that opened it.
            modalService.Close(new(ModalResult.OK, response));
        }
        catch (Exception ex)
        {
            // Any exception from the mapping or from Create is shown as an error toast using its
            // message. The modal is then closed as cancelled, so the form does not stay open for
            // another try.
            toastService.Show(new()
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });

            Close();
        }
        finally
        {
            IsLoading = false;
        }
    }

    public void Close() => modalService.Close(ModalResponse.Cancel);

    #endregion

    #region Methods

    private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableNetworks()
    {
        var response = await serviceFactory.CreateNetworksService().List();

        // Each network becomes an option whose value is its ID as text and whose label is its
        // protocol, so ID 7 gives Value "7". Select is deferred: the options are rebuilt from the
        // already fetched items each time the sequence is enumerated.
        return response.Items.Select(x => new SelectOptionViewModel
        {
            Value = x.ID.ToString(),
            Text = x.Protocol
        });
    }

    #endregion

    #region Properties

    [Required]
    public int ProductID { get; private set; }

    [Required]
    public int ProductVersionID { get; private set; }

    /// <summary>
    /// An int cannot be null, so Required accepts any value here, including the default 0.
    /// </summary>
    [Required]
    public int NetworkID { get; set; }

    public IEnumerable<SelectOptionViewModel> SelectableNetworks { get; private set; } = new List<SelectOptionViewModel>();

    public string? Notes { get; set; }

    public bool IsLoading { get; private set; }

    #endregion
}
