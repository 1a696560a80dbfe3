/*
 * Nested report tree: products contain versions, and each version contains dependency entries that
 * carry only note text. The list at every level starts empty, so a response with no matches holds
 * empty collections rather than nulls. Each level is typed as IEnumerable, so a producer fills it
 * by assigning a whole sequence.
 */
using System.Collections.Generic;

namespace Callisto.CompatibilityMatrix.Shared.Model.Reports
{
    public class DependenciesResponse
    {
        public IEnumerable<ProductModel> Products { get; set; } = new List<ProductModel>();

        public class ProductModel
        {
            public int ProductID { get; set; }
            public string Name { get; set; }
            public IEnumerable<ProductVersionModel> Versions { get; set; } = new List<ProductModel.ProductVersionModel>();

            public class ProductVersionModel
            {
                public int ProductVersionID { get; set; }
                public string Version { get; set; }
                public IEnumerable<DependencyModel> Dependencies { get; set; } = new List<ProductModel.ProductVersionModel.DependencyModel>();

                public class DependencyModel
                {
                    public string Notes { get; set; }
                }
            }
        }
    }
}
