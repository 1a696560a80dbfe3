/*
 * Backs the modal that creates a product. Load fills the product type dropdown from the product
 * types service; Save turns the form fields into a create payload with ToCreateDto, posts it
 * through the products service, and closes the modal with OK and the created product. On any
 * exception it shows the message as an error toast and cancels the modal. Load does not touch
 * IsLoading, so only Save shows progress, and a failure in Load propagates to the caller.
 */
using Callisto.AspNetCore.Components;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Shared.Model.Products.Product;
using Callisto.CompatibilityMatrix.Site.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product;

internal class CreateViewModel
{
    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;

    public CreateViewModel(IModalService modalService,
        IToastService toastService,
        IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    [Required]
    [StringLength(200)]
    public string? Name { get; set; }
    /// <summary>
    /// Holds the chosen option's Value parsed back to an integer; [Required] on an int never sees
    /// null, so 0 passes it.
    /// </summary>
    [Required]
    public int ProductTypeID { get; set; }
    public bool IsDiscontinued { get; set; }
    /// <summary>
    /// The discontinued fields are plain optional inputs; nothing here ties them to IsDiscontinued.
    /// </summary>
    public DateTime? DiscontinuedDT { get; set; }
    public string? DiscontinuedAssistanceText { get; set; }
    public string? LifecycleNotes { get; set; }

    public bool IsLoading { get; private set; }

    /// <summary>
    /// Starts empty so the dropdown can render before Load finishes.
    /// </summary>
    public IEnumerable<SelectOptionViewModel> SelectableProductTypeOptions { get; private set; } = new List<SelectOptionViewModel>();

    /// <summary>
    /// Must complete before the product type dropdown has any choices; if the list call throws, the
    /// exception reaches the caller.
    /// </summary>
    public async Task Load()
    {
        SelectableProductTypeOptions = await GetSelectableProductTypeOptions();
    }

    public async Task Save()
    {
        try
        {
            IsLoading = true;

            // ToCreateDto is an extension method that maps this view model's fields into the
            // payload for the products service.
            var payload = this.ToCreateDto();
            var product = await serviceFactory.CreateProductsService().Create(payload);

            toastService.Show(new ToastOptions
            {
                Title = "Success",
                Message = "Product was created successfully!",
                ToastLevel = ToastLevel.Success
            });
            // The caller receives the created product as the modal result data.
            modalService.Close(new ModalResponse(ModalResult.OK, product));
        }
        catch (Exception ex)
        {
            toastService.Show(new ToastOptions
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });

            // The modal is cancelled after the error toast, so the typed values are discarded and
            // the caller gets no product.
            Close();
        }
        finally
        {
            IsLoading = false;
        }
    }

    public void Close()
    {
        modalService.Close(ModalResponse.Cancel);
    }

    /// <summary>
    /// Each product type becomes one option with its ID as a string value and its name as the text;
    /// for example ID 3 named "Server" gives Value "3", Text "Server".
    /// </summary>
    private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableProductTypeOptions()
    {
        var response = await serviceFactory.CreateProductTypesService().List();
        // The list call is awaited once; the returned Select is lazy, so each enumeration of the
        // options rebuilds the option objects from the same response without calling the service
        // again.
        return response
            .Items
            .Select(x => new SelectOptionViewModel
            {
                Value = x.ID.ToString(),
                Text = x.Name,
            });
    }
}
