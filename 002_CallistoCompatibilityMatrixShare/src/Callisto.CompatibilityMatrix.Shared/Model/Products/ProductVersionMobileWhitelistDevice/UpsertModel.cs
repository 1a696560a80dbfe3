/*
 * Upsert input for a mobile whitelist-device link, carrying only notes.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileWhitelistDevice
{
    public class UpsertModel
    {
        public string? Notes { get; set; }
    }
}
