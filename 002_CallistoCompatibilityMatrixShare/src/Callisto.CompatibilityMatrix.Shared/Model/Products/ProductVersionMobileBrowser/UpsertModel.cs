/*
 * Upsert input for a mobile browser link, carrying only notes.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBrowser
{
    public class UpsertModel
    {
        public string? Notes { get; set; }
    }
}
