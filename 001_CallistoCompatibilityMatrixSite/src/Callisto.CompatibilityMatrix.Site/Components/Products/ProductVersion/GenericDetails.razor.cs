/*
 * Renders a product version's detail page as a fixed series of `Panel` components, each hosting a
 * child `Index` component for one related area. Each panel gets an icon header and passes the
 * page's `ProductID` and `ProductVersionID` down. A Tools panel is appended only when the view
 * model's product is a tool group.
 */
using System;
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion
{
    public class GenericDetails : ComponentBase
    {
        #region Public/External Properties

        [Parameter]public int ProductID { get; set; }
        [Parameter]public int ProductVersionID { get; set; }

        /// <summary>
        /// Must be set by the parent before rendering, because `BuildRenderTree` reads
        /// `ViewModel.Product` without a null check.
        /// </summary>
        [Parameter]public ViewModels.Products.ProductVersion.DetailsViewModel ViewModel { get; set; } = default!;

        #endregion

        #region Rendering

        /// <summary>
        /// Panels render in array order; to add a section, add a tuple whose component type accepts
        /// `ProductID` and `ProductVersionID` parameters.
        /// </summary>
        private static readonly (string Icon, string Title, Type Component)[] Panels =
        {
            ("task", "Prerequisites", typeof(ProductVersionDependency.Index)),
            ("hard-drive", "Enterprise Ancillary Server DBMSes", typeof(ProductVersionEnterpriseAncillaryServerDbms.Index)),
            ("monitor", "Enterprise Ancillary Server Operating Systems", typeof(ProductVersionEnterpriseAncillaryServerOperatingSystem.Index)),
            ("hard-drive", "Enterprise Client DBMSes", typeof(ProductVersionEnterpriseClientDbms.Index)),
            ("monitor", "Enterprise Client Operating Systems", typeof(ProductVersionEnterpriseClientOperatingSystem.Index)),
            ("hard-drive", "Enterprise Database Server DBMSes", typeof(ProductVersionEnterpriseDatabaseServerDbms.Index)),
            ("monitor", "Enterprise Database Server Operating Systems", typeof(ProductVersionEnterpriseDatabaseServerOperatingSystem.Index)),
            ("cart", "Integrated Products", typeof(ProductVersionIntegratedProduct.Index)),
            ("badge", "Licenses", typeof(ProductVersionLicense.Index)),
            ("calendar", "Lifecycle Policies", typeof(ProductVersionLifecyclePolicy.Index)),
            ("wifi", "Networks", typeof(ProductVersionNetwork.Index)),
            ("pencil", "Notes", typeof(ProductVersionNotes.Index)),
            ("cart", "Optional Products", typeof(ProductVersionOptionalProduct.Index)),
            ("copywriting", "Remote Client Technology Application Publishing Products", typeof(ProductVersionRemoteClientTechnologyApplicationPublishingProduct.Index)),
            ("hard-drive", "Remote Client Technology DBMSes", typeof(ProductVersionRemoteClientTechnologyDbms.Index)),
            ("monitor", "Remote Client Technology Operating Systems", typeof(ProductVersionRemoteClientTechnologyOperatingSystem.Index)),
            ("excerpt", "Revisions", typeof(ProductVersionRevision.Index)),
            ("terminal", "Virtualizations", typeof(ProductVersionVirtualization.Index)),
        };

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Every panel from the array uses region sequence 0; the Tools panel uses 1, so the
            // diff can tell the optional panel apart from the looped ones.
            foreach (var panel in Panels)
            {
                AddPanel(builder, 0, panel.Icon, panel.Title, panel.Component);
            }

            if (ViewModel.Product.IsToolGroup)
            {
                AddPanel(builder, 1, "wrench", "Tools", typeof(ProductTool.Index));
            }
        }

        private void AddPanel(RenderTreeBuilder builder, int sequence, string icon, string title, Type component)
        {
            // The region gives the frames inside their own sequence scope, so each panel can reuse
            // sequence numbers 0–2 without clashing with the other panels.
            builder.OpenRegion(sequence);
            builder.OpenComponent<Panel>(0);
            // The attribute names must match `Panel`'s parameter names exactly, since they are
            // bound by string at runtime.
            builder.AddAttribute(1, "PanelHeader", (RenderFragment)(header =>
                header.AddMarkupContent(0, $"<i class=\"oi oi-{icon} mr-2\"></i>{title}")));
            builder.AddAttribute(2, "PanelContent", (RenderFragment)(content =>
            {
                content.OpenComponent(0, component);
                // Using `nameof` makes the child components receive parameters named "ProductID"
                // and "ProductVersionID".
                content.AddAttribute(1, nameof(ProductID), ProductID);
                content.AddAttribute(2, nameof(ProductVersionID), ProductVersionID);
                content.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        #endregion
    }
}
