/*
 * Reads the Reports:HiddenSections configuration list, and returns an empty sequence when it is
 * absent so callers never get null.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Configuration;

namespace Callisto.CompatibilityMatrix.Site.Configuration
{
    public class AppSettings : IAppSettings
    {
        private readonly IConfiguration configuration;

        public AppSettings(IConfiguration configuration)
        {
            this.configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        public IEnumerable<string> GetHiddenSections()
        {
            // The binder maps indexed children such as Reports:HiddenSections:0 into the array,
            // and it yields null when the section is missing.
            string[] sections = configuration.GetSection("Reports:HiddenSections").Get<string[]>();

            if (sections is null)
                return Array.Empty<string>();

            return sections;
        }
    }
}
