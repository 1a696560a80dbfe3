/*
 * Lifecycle report for one product. It holds product-level discontinuation data followed by the
 * product's versions. Each version has a release date, a frequent-updates flag and three support
 * policies. ProductVersions starts as an empty list.
 */
using System;
using System.Collections.Generic;

namespace Callisto.CompatibilityMatrix.Shared.Model.Reports
{
    public class LifecycleScheduleResponse
    {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public bool IsDiscontinued { get; set; }
        public DateTime? DiscontinuedDT { get; set; }
        public string DiscontinuedAssistanceText { get; set; }
        public string LifecycleNotes { get; set; }
        public IEnumerable<ProductVersion> ProductVersions { get; set; } = new List<ProductVersion>();

        public class ProductVersion
        {
            public int ProductVersionID { get; set; }
            public string Name { get; set; }
            public DateTime? ReleaseDT { get; set; }
            public bool IsOnFrequentUpdatesSchedule { get; set; }
            public LifecyclePolicy FullFixesSupport { get; set; }
            public LifecyclePolicy LongTermFixesSupport { get; set; }
            public LifecyclePolicy DiscontinuedFixesSupport { get; set; }

            /// <summary>
            /// Wraps one end date. None of the three policy properties has an initializer, so an
            /// absent policy is null. A policy that is present may still have a null date, so
            /// readers must check both levels.
            /// </summary>
            public class LifecyclePolicy
            {
                public DateTime? SupportedUntilDT { get; set; }
            }
        }
    }
}
