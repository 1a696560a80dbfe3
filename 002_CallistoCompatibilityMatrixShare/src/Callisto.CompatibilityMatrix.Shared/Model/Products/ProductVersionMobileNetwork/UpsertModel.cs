/*
 * Upsert input for a mobile network link, carrying only notes.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileNetwork
{
    public class UpsertModel
    {
        public string? Notes { get; set; }
    }
}
