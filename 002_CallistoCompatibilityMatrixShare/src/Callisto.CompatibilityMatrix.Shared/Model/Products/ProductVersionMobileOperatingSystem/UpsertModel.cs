/*
 * Upsert input for a mobile operating-system link, carrying only notes.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOperatingSystem
{
    public class UpsertModel
    {
        public string? Notes { get; set; }
    }
}
