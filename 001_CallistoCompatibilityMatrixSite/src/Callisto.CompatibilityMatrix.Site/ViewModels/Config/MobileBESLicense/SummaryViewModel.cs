/*
 * Plain holder pairing a mobile BES license's Guid ID with its name.
 */
using System;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileBESLicense;

public class SummaryViewModel
{
    public Guid ID { get; set; }
    public string Name { get; set; }
}
