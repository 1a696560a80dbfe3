using System.ComponentModel;

namespace Callisto.CompatibilityMatrix.Shared.Model.Reports;

/// <summary>
/// Values are explicit and out of declaration order, so reordering members keeps them.
/// ApplicationPublishingProduct holds 0, which makes it default(ReportType): an unset value reads
/// as App Publishing.
/// </summary>
public enum ReportType
{
    /// <summary>
    /// Reports as the "Client OS" on the compatibility matrix application
    /// </summary>
    [Description("Client OS")]
    EnterpriseClientOperatingSystem = 1,
    /// <summary>
    /// Reports as the "Database" on the compatibility matrix application
    /// </summary>
    [Description("Database")]
    EnterpriseDatabaseServerDbms = 2,
    /// <summary>
    /// Reports as the "DB Server OS" on the compatibility matrix application
    /// </summary>
    [Description("DB Server OS")]
    EnterpriseDatabaseServerOperatingSystem = 3,
    /// <summary>
    /// Reports as the "App Publishing" on the compatibility matrix application
    /// </summary>
    [Description("App Publishing")]
    ApplicationPublishingProduct = 0,
    /// <summary>
    /// Reports as the "Prerequisite" on the compatibility matrix application
    /// </summary>
    [Description("Prerequisite")]
    Prerequisites = 4,
}
