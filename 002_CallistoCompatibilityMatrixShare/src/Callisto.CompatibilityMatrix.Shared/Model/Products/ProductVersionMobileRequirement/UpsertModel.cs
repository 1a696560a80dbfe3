/*
 * Upsert input for a mobile requirement link, carrying only notes.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileRequirement
{
    public class UpsertModel
    {
        public string? Notes { get; set; }
    }
}
