/*
 * Upsert input for a mobile BES license link, in which only notes are sent.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBESLicense
{
    public class UpsertModel
    {
        public string? Notes { get; set; }
    }
}
