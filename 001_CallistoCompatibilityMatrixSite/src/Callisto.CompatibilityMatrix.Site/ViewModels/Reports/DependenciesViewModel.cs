/*
 * Drives a dependency report page in two steps. Choosing a report type loads a list of candidate
 * dependencies from the service that matches that type. Choosing a dependency then fetches the
 * products for that pair and navigates to a URL that encodes both choices. Init replays the same
 * two steps from the values in that URL. The steps share state through the Selected* properties,
 * so a report type must be chosen before a dependency. Each public entry point catches every
 * exception, writes it to the console and shows an error toast instead.
 */
using Callisto.AspNetCore.Components;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Shared.Model.Config;
using Callisto.CompatibilityMatrix.Shared.Model.Config.Dbms;
using Callisto.CompatibilityMatrix.Shared.Model.Config.Dependency;
using Callisto.CompatibilityMatrix.Shared.Model.Config.OperatingSystem;
using Callisto.CompatibilityMatrix.Shared.Model.Reports;
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Reports;

internal class DependenciesViewModel
{
    private readonly Services.IServiceFactory serviceFactory;
    private readonly IToastService toastService;
    private readonly NavigationManager navigationManager;

    /// <summary>
    /// Throws ArgumentNullException as soon as any of the three services is null.
    /// </summary>
    public DependenciesViewModel(Services.IServiceFactory serviceFactory,
        IToastService toastService,
        NavigationManager navigationManager)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.navigationManager = navigationManager ?? throw new ArgumentNullException(nameof(navigationManager));
    }

    public ReportType? SelectedReportType { get; private set; }
    public int? SelectedDependencyID { get; private set; }
    public bool IsLoading { get; private set; }
    public bool IsLoadingSelectableDependencies { get; private set; }
    /// <summary>
    /// Rebuilt on every read from the current SelectedReportType, so it always reflects the latest
    /// choice.
    /// </summary>
    public IEnumerable<SelectOptionViewModel> SelectableReportTypes => EnumHelpers.ToSelectOptions(SelectedReportType);
    public IEnumerable<SelectOptionViewModel> SelectableDependencies { get; set; } = new List<SelectOptionViewModel>();
    public IEnumerable<DependenciesResponse.ProductModel> Products { get; set; } = new List<DependenciesResponse.ProductModel>();
    /// <summary>
    /// Starts true and becomes false only after a loaded report returns no products.
    /// </summary>
    public bool HasDependencies { get; private set; } = true;

    public async Task OnSelectedReportTypeChanged(ChangeEventArgs e)
    {
        var reportTypeName = e.Value?.ToString();
        // A null or blank value is ignored, and the previous selection and lists stay as they
        // were.
        if (string.IsNullOrWhiteSpace(reportTypeName))
        {
            return;
        }

        try
        {
            // Enum.Parse with this overload is case-sensitive and throws on an unknown name; the
            // catch below turns that into a toast.
            SelectedReportType = Enum.Parse<ReportType>(reportTypeName);
            await PopulateSelectableDependencies(SelectedReportType.Value);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex);
            toastService.Show(new ToastOptions
            {
                ToastLevel = ToastLevel.Error,
                Title = "Error",
                Message = "An error occurred loading the available dependencies for the report type.",
            });
        }
    }

    public async Task OnSelectedDependencyChanged(ChangeEventArgs e)
    {
        var dependencyID = e.Value?.ToString();
        if (string.IsNullOrWhiteSpace(dependencyID))
        {
            return;
        }

        try
        {
            // int.Parse throws on non-numeric text. SelectedReportType must already be set,
            // otherwise reading its Value throws, and either error ends in the catch below.
            SelectedDependencyID = int.Parse(dependencyID);
            await PopulateReport(SelectedReportType!.Value, SelectedDependencyID.Value);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex);
            toastService.Show(new ToastOptions
            {
                ToastLevel = ToastLevel.Error,
                Title = "Error",
                Message = "An error occurred loading the report.",
            });
        }
    }

    public async Task Init(string? reportTypeName,
        int? dependencyID)
    {
        try
        {
            // Both route values must be present, otherwise nothing loads; a URL with only a report
            // type shows an empty page.
            if (string.IsNullOrWhiteSpace(reportTypeName) || !dependencyID.HasValue)
            {
                return;
            }

            SelectedReportType = Enum.Parse<ReportType>(reportTypeName);
            // This runs before SelectedDependencyID is assigned because
            // PopulateSelectableDependencies resets that ID to null; the reverse order would lose
            // the route value.
            await PopulateSelectableDependencies(SelectedReportType.Value);

            SelectedDependencyID = dependencyID;
            await PopulateReport(SelectedReportType.Value, SelectedDependencyID.Value);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex);
            toastService.Show(new ToastOptions
            {
                ToastLevel = ToastLevel.Error,
                Title = "Error",
                Message = "An error occurred loading the report.",
            });
        }
    }

    private async Task PopulateSelectableDependencies(ReportType reportType)
    {
        try
        {
            IsLoadingSelectableDependencies = true;

            // Clears the prior dependency choice and list, so switching report type never keeps an
            // ID from a different kind of dependency.
            SelectedDependencyID = null;
            SelectableDependencies = new List<SelectOptionViewModel>();
            switch (reportType)
            {
                case ReportType.ApplicationPublishingProduct:
                {
                    var response = await serviceFactory.CreateApplicationPublishingProductsService().List();
                    // The Select is not materialised, so IsSelected is evaluated when the view
                    // enumerates the options and reads SelectedDependencyID at that moment. For
                    // example, when Init sets the ID to 5 after this method returns, option 5
                    // still shows as selected.
                    SelectableDependencies = response.Items.Select(x => new SelectOptionViewModel
                    {
                        Text = x.Name,
                        Value = x.ID.ToString(),
                        IsSelected = x.ID == SelectedDependencyID,
                    });
                    break;
                }

                case ReportType.Prerequisites:
                {
                    var response = await serviceFactory.CreateDependenciesService().List();
                    SelectableDependencies = response.Items.Select(x => new SelectOptionViewModel
                    {
                        Text = x.Description,
                        Value = x.ID.ToString(),
                        IsSelected = x.ID == SelectedDependencyID,
                    });
                    break;
                }

                case ReportType.EnterpriseDatabaseServerDbms:
                {
                    var response = await serviceFactory.CreateDbmsesService().List();
                    SelectableDependencies = response.Items.Select(x => new SelectOptionViewModel
                    {
                        Text = x.Name,
                        Value = x.ID.ToString(),
                        IsSelected = x.ID == SelectedDependencyID,
                    });
                    break;
                }

                // Both operating-system report types draw from the same operating systems list.
                case ReportType.EnterpriseClientOperatingSystem:
                case ReportType.EnterpriseDatabaseServerOperatingSystem:
                {
                    var response = await serviceFactory.CreateOperatingSystemsService().List();
                    SelectableDependencies = response.Items.Select(x => new SelectOptionViewModel
                    {
                        Text = x.Name,
                        Value = x.ID.ToString(),
                        IsSelected = x.ID == SelectedDependencyID,
                    });
                    break;
                }

                // Any other report type leaves the dependency list empty.
                default:
                    return;
            }
        }
        finally
        {
            // Runs even when the service call throws, so the loading flag never stays set; the
            // exception itself still reaches the caller.
            IsLoadingSelectableDependencies = false;
        }
    }

    private async Task PopulateReport(ReportType reportType, int dependencyID)
    {
        try
        {
            IsLoading = true;

            var payload = new DependenciesRequest
            {
                ReportType = reportType,
                DependencyID = dependencyID
            };
            var response = await serviceFactory.CreateReportsService().Dependencies(payload);

            Products = response.Products;
            // Drives the empty-result state: it is false exactly when the response contains no
            // products.
            HasDependencies = response.Products.Any();

            // Runs only after a successful load. The URL carries the enum name and the ID in the
            // form Init accepts, for example Reports/Dependencies/Prerequisites/12, so reopening
            // it rebuilds the same report.
            navigationManager.NavigateTo($"Reports/Dependencies/{reportType}/{dependencyID}");
        }
        finally
        {
            // Cleared on both the success path and the failure path.
            IsLoading = false;
        }
    }
}
