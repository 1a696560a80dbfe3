/*
 * Aggregated read model for one product version. It holds the version's own fields, a product
 * summary, and one collection for each kind of record attached to the version. These include
 * dependencies, database systems and operating systems per enterprise tier, licenses, lifecycle
 * policies, notes, tool membership, remote client technology, networks, virtualizations and mobile
 * requirements. Every collection is exposed as IEnumerable and begins non-null, so a version with
 * no records of a kind shows an empty collection. The class only groups the details models of
 * those record types and does no lookups or filtering itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Callisto.CompatibilityMatrix.Shared.Model.Reports
{
    public class VersionResponse
    {
        /// <summary>
        /// Runs after the property initializers. Each of the sixteen collections named here
        /// therefore ends as the list created in this body, not the one from its initializer. The
        /// remaining collections are tool versions, tool groups, networks and every mobile
        /// collection; they keep whatever their initializers produced. Removing an assignment here
        /// still leaves the initializer's empty list in place. A new collection property needs
        /// either an initializer or an assignment here if it must start non-null.
        /// </summary>
        public VersionResponse()
        {
            Dependencies = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionDependency.DetailsModel>();
            EnterpriseAncillaryServerDbmses = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms.DetailsModel>();
            EnterpriseAncillaryServerOperatingSystems = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.DetailsModel>();
            EnterpriseClientDbmses = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientDbms.DetailsModel>();
            EnterpriseClientOperatingSystems = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem.DetailsModel>();
            EnterpriseDatabaseServerDbmses = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms.DetailsModel>();
            EnterpriseDatabaseServerOperatingSystems = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.DetailsModel>();
            IntegratedProducts = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionIntegratedProduct.DetailsModel>();
            Licenses = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLicense.DetailsModel>();
            LifecyclePolicies = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLifecyclePolicy.DetailsModel>();
            Notes = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNotes.DetailsModel>();
            OptionalProducts = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionOptionalProduct.DetailsModel>();
            RemoteClientTechnologyApplicationPublishingProducts = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.DetailsModel>();
            RemoteClientTechnologyDbmses = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms.DetailsModel>();
            RemoteClientTechnologyOperatingSystems = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem.DetailsModel>();
            Virtualizations = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionVirtualization.DetailsModel>();
        }

        public int ProductVersionID { get; set; }
        public int ProductID { get; set; }
        public string Version { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime? ReleaseDT { get; set; }
        /// <summary>
        /// Uses the same visibility enum as the product version models, so a value copied from a
        /// version details model needs no conversion.
        /// </summary>
        public Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion.ProductVersionVisibility Visibility { get; set; }
        public bool IsLifecycleScheduleVisible { get; set; }
        /// <summary>
        /// Starts as an empty summary rather than null, so its fields read as default values until
        /// a producer assigns a filled summary.
        /// </summary>
        public Callisto.CompatibilityMatrix.Shared.Model.Products.Product.SummaryModel Product { get; set; } = new Callisto.CompatibilityMatrix.Shared.Model.Products.Product.SummaryModel();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLifecyclePolicy.DetailsModel> LifecyclePolicies { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLifecyclePolicy.DetailsModel>();
        /// <summary>
        /// Tool group products that this version belongs to, each with its version strings. The
        /// constructor does not touch it, so its initializer is its only default.
        /// </summary>
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ToolGroupProduct.SummaryWithDetailsModel> ToolVersions { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ToolGroupProduct.SummaryWithDetailsModel>();
        /// <summary>
        /// Tool group report rows, each a group name with version strings. Like ToolVersions, it
        /// keeps its initializer value.
        /// </summary>
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ToolGroup.ReportModel> ToolGroupVersionsUsedIn { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ToolGroup.ReportModel>();
        /// <summary>
        /// This and the per-category collections after it are typed as IEnumerable. A producer
        /// fills one by assigning a whole sequence, because the interface offers no way to add
        /// items.
        /// </summary>
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionDependency.DetailsModel> Dependencies { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionDependency.DetailsModel>();
        /// <summary>
        /// Enterprise collections come in pairs per tier (ancillary server, client and database
        /// server). Each pair holds one DBMS collection and one operating system collection, each
        /// with its own details type.
        /// </summary>
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms.DetailsModel> EnterpriseAncillaryServerDbmses { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.DetailsModel> EnterpriseAncillaryServerOperatingSystems { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientDbms.DetailsModel> EnterpriseClientDbmses { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientDbms.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem.DetailsModel> EnterpriseClientOperatingSystems { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms.DetailsModel> EnterpriseDatabaseServerDbmses { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.DetailsModel> EnterpriseDatabaseServerOperatingSystems { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionIntegratedProduct.DetailsModel> IntegratedProducts { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionIntegratedProduct.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLicense.DetailsModel> Licenses { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLicense.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNotes.DetailsModel> Notes { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNotes.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionOptionalProduct.DetailsModel> OptionalProducts { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionOptionalProduct.DetailsModel>();
        /// <summary>
        /// Remote client technology has three collections: application publishing products, DBMSes
        /// and operating systems.
        /// </summary>
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.DetailsModel> RemoteClientTechnologyApplicationPublishingProducts { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms.DetailsModel> RemoteClientTechnologyDbmses { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem.DetailsModel> RemoteClientTechnologyOperatingSystems { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem.DetailsModel>();
        /// <summary>
        /// Unlike every other collection here, this one starts as Enumerable.Empty, a shared
        /// read-only empty sequence rather than a new List. Code that casts these properties to
        /// List&lt;T&gt; to add items works for the other collections but fails here with an
        /// invalid cast. Producers must instead assign a new sequence to Networks. The constructor
        /// does not set it either, so the empty sequence stays until replaced.
        /// </summary>
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNetwork.DetailsModel> Networks { get; set; } = Enumerable.Empty<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNetwork.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionVirtualization.DetailsModel> Virtualizations { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionVirtualization.DetailsModel>();
        /// <summary>
        /// The mobile collections from here to the end are set only by their initializers. Each
        /// instance gets its own fresh empty list.
        /// </summary>
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBESLicense.DetailsModel> MobileBESLicenses { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBESLicense.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBrowser.DetailsModel> MobileBrowsers { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBrowser.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileNetwork.DetailsModel> MobileNetworks { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileNetwork.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOfflineNetworkNote.DetailsModel> MobileOfflineNetworkNotes { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOfflineNetworkNote.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOperatingSystem.DetailsModel> MobileOperatingSystems { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOperatingSystem.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileRequirement.DetailsModel> MobileRequirements { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileRequirement.DetailsModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileWhitelistDevice.DetailsModel> MobileWhitelistDevices { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileWhitelistDevice.DetailsModel>();
    }
}
