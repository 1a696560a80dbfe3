using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileOfflineNetworkNote;

public partial class Summary : ComponentBase
{

}
