/*
 * Holds everything a product-version report page shows: the identifying fields, the parent product
 * summary, and one collection for each kind of related record. Every collection defaults to an
 * empty one, so reading it before assignment yields no items instead of null. Callers fill the
 * properties; nothing in the class loads data itself. Beyond data, it answers three display
 * questions. It says whether a named section is hidden by app settings and which lifecycle policy
 * counts as current. It also says how to phrase a policy's end date.
 */
using Callisto.CompatibilityMatrix.Shared;
using Callisto.CompatibilityMatrix.Shared.Model.Products;
using Product = Callisto.CompatibilityMatrix.Shared.Model.Products.Product;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion;
using ProductVersionDependency = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionDependency;
using ProductVersionEnterpriseAncillaryServerDbms = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms;
using ProductVersionEnterpriseAncillaryServerOperatingSystem = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem;
using ProductVersionEnterpriseClientDbms = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientDbms;
using ProductVersionEnterpriseClientOperatingSystem = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem;
using ProductVersionEnterpriseDatabaseServerDbms = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms;
using ProductVersionEnterpriseDatabaseServerOperatingSystem = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem;
using ProductVersionIntegratedProduct = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionIntegratedProduct;
using ProductVersionLicense = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLicense;
using ProductVersionLifecyclePolicy = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLifecyclePolicy;
using ProductVersionMobileBESLicense = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBESLicense;
using ProductVersionMobileBrowser = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBrowser;
using ProductVersionMobileNetwork = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileNetwork;
using ProductVersionMobileOfflineNetworkNote = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOfflineNetworkNote;
using ProductVersionMobileOperatingSystem = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOperatingSystem;
using ProductVersionMobileRequirement = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileRequirement;
using ProductVersionMobileWhitelistDevice = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileWhitelistDevice;
using ProductVersionNetwork = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNetwork;
using ProductVersionNotes = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNotes;
using ProductVersionOptionalProduct = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionOptionalProduct;
using ProductVersionRemoteClientTechnologyApplicationPublishingProduct = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct;
using ProductVersionRemoteClientTechnologyDbms = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms;
using ProductVersionRemoteClientTechnologyOperatingSystem = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem;
using ProductVersionVirtualization = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionVirtualization;
using ToolGroup = Callisto.CompatibilityMatrix.Shared.Model.Products.ToolGroup;
using ToolGroupProduct = Callisto.CompatibilityMatrix.Shared.Model.Products.ToolGroupProduct;
using Callisto.CompatibilityMatrix.Site.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Reports;

internal class VersionViewModel
{
    private readonly IAppSettings appSettings;

    /// <summary>
    /// Throws ArgumentNullException on null settings. The settings are kept and read on every
    /// CanDisplaySection call instead of being cached here.
    /// </summary>
    public VersionViewModel(IAppSettings appSettings)
    {
        this.appSettings = appSettings ?? throw new ArgumentNullException(nameof(appSettings));
    }

    public int ProductVersionID { get; set; }
    public int ProductID { get; set; }
    /// <summary>
    /// The null! initialisers only silence nullable warnings, so Version and Name really are null
    /// until a caller assigns them.
    /// </summary>
    public string Version { get; set; } = null!;
    public string Name { get; set; } = null!;
    public string? Description { get; set; }
    public DateTime? ReleaseDT { get; set; }
    public ProductVersionVisibility Visibility { get; set; }
    /// <summary>
    /// Starts as a fresh, default-valued summary, so the view can read its members before a real
    /// product is assigned.
    /// </summary>
    public Product.SummaryModel Product { get; set; } = new();
    /// <summary>
    /// LatestLifecyclePolicy reads this collection, so replacing it changes the policy that counts
    /// as current.
    /// </summary>
    public IEnumerable<ProductVersionLifecyclePolicy.DetailsModel> LifecyclePolicies { get; set; } = new List<ProductVersionLifecyclePolicy.DetailsModel>();
    public IEnumerable<ToolGroupProduct.SummaryWithDetailsModel> ToolVersions { get; set; } = new List<ToolGroupProduct.SummaryWithDetailsModel>();
    public IEnumerable<ToolGroup.ReportModel> ToolGroupsUsedIn { get; set; } = new List<ToolGroup.ReportModel>();
    public IEnumerable<ProductVersionDependency.DetailsModel> Dependencies { get; set; } = new List<ProductVersionDependency.DetailsModel>();
    public IEnumerable<ProductVersionEnterpriseAncillaryServerDbms.DetailsModel> EnterpriseAncillaryServerDbmses { get; set; } = new List<ProductVersionEnterpriseAncillaryServerDbms.DetailsModel>();
    public IEnumerable<ProductVersionEnterpriseAncillaryServerOperatingSystem.DetailsModel> EnterpriseAncillaryServerOperatingSystems { get; set; } = new List<ProductVersionEnterpriseAncillaryServerOperatingSystem.DetailsModel>();
    public IEnumerable<ProductVersionEnterpriseClientDbms.DetailsModel> EnterpriseClientDbmses { get; set; } = new List<ProductVersionEnterpriseClientDbms.DetailsModel>();
    public IEnumerable<ProductVersionEnterpriseClientOperatingSystem.DetailsModel> EnterpriseClientOperatingSystems { get; set; } = new List<ProductVersionEnterpriseClientOperatingSystem.DetailsModel>();
    public IEnumerable<ProductVersionEnterpriseDatabaseServerDbms.DetailsModel> EnterpriseDatabaseServerDbmses { get; set; } = new List<ProductVersionEnterpriseDatabaseServerDbms.DetailsModel>();
    public IEnumerable<ProductVersionEnterpriseDatabaseServerOperatingSystem.DetailsModel> EnterpriseDatabaseServerOperatingSystems { get; set; } = new List<ProductVersionEnterpriseDatabaseServerOperatingSystem.DetailsModel>();
    public IEnumerable<ProductVersionIntegratedProduct.DetailsModel> IntegratedProducts { get; set; } = new List<ProductVersionIntegratedProduct.DetailsModel>();
    public IEnumerable<ProductVersionLicense.DetailsModel> Licenses { get; set; } = new List<ProductVersionLicense.DetailsModel>();
    public IEnumerable<ProductVersionNotes.DetailsModel> Notes { get; set; } = new List<ProductVersionNotes.DetailsModel>();
    public IEnumerable<ProductVersionOptionalProduct.DetailsModel> OptionalProducts { get; set; } = new List<ProductVersionOptionalProduct.DetailsModel>();
    public IEnumerable<ProductVersionRemoteClientTechnologyApplicationPublishingProduct.DetailsModel> RemoteClientTechnologyApplicationPublishingProducts { get; set; } = new List<ProductVersionRemoteClientTechnologyApplicationPublishingProduct.DetailsModel>();
    public IEnumerable<ProductVersionRemoteClientTechnologyDbms.DetailsModel> RemoteClientTechnologyDbmses { get; set; } = new List<ProductVersionRemoteClientTechnologyDbms.DetailsModel>();
    public IEnumerable<ProductVersionRemoteClientTechnologyOperatingSystem.DetailsModel> RemoteClientTechnologyOperatingSystems { get; set; } = new List<ProductVersionRemoteClientTechnologyOperatingSystem.DetailsModel>();
    /// <summary>
    /// Also empty by default, but unlike its neighbours it is not a List instance.
    /// </summary>
    public IEnumerable<ProductVersionNetwork.DetailsModel> Networks { get; set; } = Enumerable.Empty<ProductVersionNetwork.DetailsModel>();
    public IEnumerable<ProductVersionVirtualization.DetailsModel> Virtualizations { get; set; } = new List<ProductVersionVirtualization.DetailsModel>();
    public IEnumerable<ProductVersionMobileBESLicense.DetailsModel> MobileBESLicenses { get; set; } = new List<ProductVersionMobileBESLicense.DetailsModel>();
    public IEnumerable<ProductVersionMobileBrowser.DetailsModel> MobileBrowsers { get; set; } = new List<ProductVersionMobileBrowser.DetailsModel>();
    public IEnumerable<ProductVersionMobileNetwork.DetailsModel> MobileNetworks { get; set; } = new List<ProductVersionMobileNetwork.DetailsModel>();
    public IEnumerable<ProductVersionMobileOfflineNetworkNote.DetailsModel> MobileOfflineNetworkNotes { get; set; } = new List<ProductVersionMobileOfflineNetworkNote.DetailsModel>();
    public IEnumerable<ProductVersionMobileOperatingSystem.DetailsModel> MobileOperatingSystems { get; set; } = new List<ProductVersionMobileOperatingSystem.DetailsModel>();
    public IEnumerable<ProductVersionMobileRequirement.DetailsModel> MobileRequirements { get; set; } = new List<ProductVersionMobileRequirement.DetailsModel>();
    public IEnumerable<ProductVersionMobileWhitelistDevice.DetailsModel> MobileWhitelistDevices { get; set; } = new List<ProductVersionMobileWhitelistDevice.DetailsModel>();
    public bool IsLifecycleScheduleVisible { get; set; }

    /// <summary>
    /// Set by the caller; nothing in this class reads HasError or ErrorMessage.
    /// </summary>
    public bool HasError { get; set; }
    public string? ErrorMessage { get; set; }

    public bool CanDisplaySection(string sectionName)
    {
        // The hidden sections are fetched again on each call, so a page that checks many sections
        // queries the settings once per section.
        var sectionsHidden = appSettings.GetHiddenSections();
        // A section is shown unless its name appears in the hidden collection; an empty collection
        // hides nothing.
        return !sectionsHidden.Contains(sectionName);
    }

    public ProductVersionLifecyclePolicy.DetailsModel? LatestLifecyclePolicy
    {
        get
        {
            // A policy with no support end date is open-ended and wins outright. If several are
            // open-ended, the first in collection order is returned.
            var lifecyclePolicy = LifecyclePolicies.FirstOrDefault(x => x.SupportEndDT == null);
            if (lifecyclePolicy != null)
            {
                return lifecyclePolicy;
            }

            // Reached only when every policy has an end date, so the one ending latest is chosen.
            // For example, of one policy ending earlier and one ending later, the later is
            // returned. An empty collection gives null.
            lifecyclePolicy = LifecyclePolicies
                .OrderByDescending(x => x.SupportEndDT)
                .FirstOrDefault();
            return lifecyclePolicy;
        }
    }

    public string? GetLifecyclePolicyDescription(ProductVersionLifecyclePolicy.DetailsModel lifecyclePolicy)
    {
        // Open-ended policies get no description, so the caller receives null and must handle it.
        if (!lifecyclePolicy.SupportEndDT.HasValue)
        {
            return null;
        }

        // Discontinued policies read "(on date)", and all others read "(until date)". The format
        // yields a two-digit day, the month abbreviation of the current culture and a four-digit
        // year, separated by slashes.
        return IsLifecyclePolicyDiscontinued(lifecyclePolicy)
            ? "(on " + lifecyclePolicy.SupportEndDT.Value.ToString("dd/MMM/yyyy") + ")"
            : "(until " + lifecyclePolicy.SupportEndDT.Value.ToString("dd/MMM/yyyy") + ")";
    }

    public bool IsLifecyclePolicyDiscontinued(ProductVersionLifecyclePolicy.DetailsModel lifecyclePolicy)
    {
        // The comparison is exact and case-sensitive, so any other spelling or casing of the name
        // counts as not discontinued.
        return lifecyclePolicy.LifecyclePolicy.Name == "Discontinued";
    }
}
