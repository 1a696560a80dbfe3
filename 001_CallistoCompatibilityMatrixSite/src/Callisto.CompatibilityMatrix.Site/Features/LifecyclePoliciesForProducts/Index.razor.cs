/*
 * Blazor page that loads the selectable products from the API on first render, lets the user pick
 * some, fetches their lifecycle policies and can export those policies as a CSV download. A
 * productIDs query value makes the page select those products and search automatically once the
 * product list has loaded. Each successful search writes the chosen IDs back into the URL. Every
 * async operation sets its busy flag and clears it in a finally block, so the flag resets even
 * when a request throws.
 */
using System.Net.Http.Json;
using Callisto.CompatibilityMatrix.Shared.Features.LifecyclePoliciesForProducts;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using MudBlazor;

namespace Callisto.CompatibilityMatrix.Site.Features.LifecyclePoliciesForProducts;

[Route("/Reports/LifecyclePolicies")]
[Route("/Reports/LifecycleSchedule")]
public partial class Index : ComponentBase
{
    [Inject] protected IHttpClientFactory HttpClientFactory { get; set; } = null!;
    [Inject] protected NavigationManager NavigationManager { get; set; } = null!;
    [Inject] protected IJSRuntime JSRuntime { get; set; } = null!;
    
    /// <summary>
    /// Bound from the productIDs query value, matched case-insensitively. It holds a
    /// comma-separated list of integer IDs that AutoSearch parses.
    /// </summary>
    [Parameter][SupplyParameterFromQuery] public string? ProductIDs { get; set; }
    
    private bool IsPopulatingProducts { get; set; }
    private bool IsSearching { get; set; }
    private bool IsExportingCsv { get; set; }
    /// <summary>
    /// Groups table rows under their product, with no indentation and no collapsing.
    /// </summary>
    private readonly TableGroupDefinition<GetLifecyclePoliciesForProductsResponse.LifecyclePoliciesForProduct> PolicyGroupDefinition = new()
    {
        Indentation = false,
        Expandable = false,
        Selector = p => p.Product,
    };

    protected override async Task OnInitializedAsync()
    {
        await PopulateProducts();
    }

    private async Task PopulateProducts()
    {
        try
        {
            IsPopulatingProducts = true;
            
            using var client = Http.CreateApiClient(HttpClientFactory);
            
            var response = await client.GetFromJsonAsync<GetSelectableProductsResponse>("LifecyclePoliciesForProducts/GetSelectableProducts");
            // A null result, such as a JSON null body, leaves the list empty and skips the
            // automatic search.
            if (response is null)
            {
                SelectableProducts = Array.Empty<SelectOption<int>>();
                return;
            }
            
            SelectableProducts = response.Products
                .Select(p => new SelectOption<int>
                {
                    Key = p.ID,
                    Text = p.Name,
                })
                .ToArray();
            // Runs only after SelectableProducts is filled, because AutoSearch picks its selection
            // from that array. IsPopulatingProducts stays true throughout.
            if (ShouldAutoSearch())
            {
                await AutoSearch();
            }
        }
        finally
        {
            IsPopulatingProducts = false;
        }
    }
    
    private async Task Search()
    {
        try
        {
            IsSearching = true;

            using var client = Http.CreateApiClient(HttpClientFactory);
            
            // For example, selected keys 3 and 7 give "3,7".
            var joinedProductIDs = string.Join(',', SelectedProducts.Select(p => p.Key));
            var url = $"LifecyclePoliciesForProducts/GetLifecyclePoliciesForProducts?productIDs={joinedProductIDs}";
            
            var response = await client.GetFromJsonAsync<GetLifecyclePoliciesForProductsResponse>(url);
            if (response is null)
            {
                Policies = Array.Empty<GetLifecyclePoliciesForProductsResponse.LifecyclePoliciesForProduct>();
                return;
            }

            Policies =  response.LifecyclePolicies.ToArray();
            // Runs only after a non-null response, so the URL holds the current selection and can
            // be reloaded to repeat the search.
            NavigationManager.NavigateTo($"Reports/LifecyclePolicies?productIDs={joinedProductIDs}");
        }
        finally
        {
            IsSearching = false;
        }
    }
    
    private async Task ExportCsv()
    {
        try
        {
            IsExportingCsv = true;
            using (var stream = new MemoryStream())
            {
                using (var writer = new StreamWriter(stream))
                {
                    // The header's column order must match the fields written for each row below.
                    await writer.WriteLineAsync($"Product,Version,Released,Full Fixes Support Until,Long-Term Fixes Support Until,Discontinued Fixes Support Until");
                    
                    // Rows follow product ID order, not the order the table shows.
                    foreach (var policy in Policies.OrderBy(p => p.Product.ProductID))
                    {
                        await writer.WriteLineAsync($"{policy.Product.ProductName},"+
                                                    $"{policy.Version},"+
                                                    $"{policy.ReleaseDateUtc?.ToString("dd/MMM/yyyy")},"+
                                                    $"{policy.FullFixesSupportUntilDateUtc?.ToString("dd/MMM/yyyy")},"+
                                                    $"{policy.LongTermFixesSupportUntilDateUtc?.ToString("dd/MMM/yyyy")},"+
                                                    $"{(policy.HasDiscontinuedFixesSupportPolicy ? "Until Product End-of-Life" : "-")}");
                    }
               
                    // StreamWriter buffers its output, so it must be flushed before the stream's
                    // bytes are read.
                    await writer.FlushAsync();
                    stream.Seek(0, SeekOrigin.Begin);

                    // Passes the file name and the Base64-encoded CSV bytes to the JavaScript
                    // function saveAsFile.
                    await JSRuntime.InvokeVoidAsync("saveAsFile", "compatibility-plus.csv", Convert.ToBase64String(stream.ToArray()));
                }
            }   
        }
        finally
        {
            IsExportingCsv = false;
        }
    }

    private IEnumerable<SelectOption<int>> SelectedProducts { get; set; } =  new HashSet<SelectOption<int>>();
    private SelectOption<int>[] SelectableProducts { get; set; } = Array.Empty<SelectOption<int>>();
    private IEnumerable<GetLifecyclePoliciesForProductsResponse.LifecyclePoliciesForProduct> Policies { get; set; } = Array.Empty<GetLifecyclePoliciesForProductsResponse.LifecyclePoliciesForProduct>();
    private bool ShouldAutoSearch() => !string.IsNullOrWhiteSpace(ProductIDs);

    private async Task AutoSearch()
    {
        // Repeats ShouldAutoSearch, which keeps the method safe to call on its own and makes
        // ProductIDs non-null below.
        if (string.IsNullOrWhiteSpace(ProductIDs))
        {
            return;
        }
        
        var ids = new List<int>();
        var productIDsSplit = ProductIDs.Split(',');
        foreach (var id in productIDsSplit)
        {
            // Entries that are not numbers are skipped, and surrounding spaces are allowed. For
            // example, "3, x,7" yields 3 and 7.
            if (int.TryParse(id, out var intId))
            {
                ids.Add(intId);
            }
        }

        // IDs that match no selectable product are dropped silently, so only known products are
        // searched.
        SelectedProducts = SelectableProducts.Where(p => ids.Contains(p.Key)).ToHashSet();
        await Search();
    }
}
