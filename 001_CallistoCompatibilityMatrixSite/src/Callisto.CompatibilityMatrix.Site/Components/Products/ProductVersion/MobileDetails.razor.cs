/*
 * Renders a product version's mobile section as seven Panel components, one per mobile category,
 * each hosting that category's Index component. BuildRenderTree calls AddPanel in a fixed order at
 * even sequence numbers, with a markup line break at the odd number between panels. AddPanel
 * builds each panel's header markup and hands the component's ProductID and ProductVersionID
 * parameters to the hosted component.
 */
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;
using System.Linq;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion
{
    public class MobileDetails : ComponentBase
    {
	    [Parameter]
        public int ProductID { get; set; }

	    [Parameter]
        public int ProductVersionID { get; set; }

	    [Parameter]
		public CompatibilityMatrix.Site.ViewModels.Products.ProductVersion.DetailsViewModel ViewModel { get; set; }

        /// <summary>
        /// The outer sequence numbers 0 to 12 are fixed literals, so the diff can match each panel
        /// with itself across renders; adding or moving a panel means renumbering these calls.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            AddPanel(builder, 0, "oi-badge", "Mobile BES Licenses", typeof(ProductVersionMobileBESLicense.Index));
            builder.AddMarkupContent(1, "\r\n");
            AddPanel(builder, 2, "oi-code", "Mobile Browsers", typeof(ProductVersionMobileBrowser.Index));
            builder.AddMarkupContent(3, "\r\n");
            AddPanel(builder, 4, "oi-wifi", "Mobile Networks", typeof(ProductVersionMobileNetwork.Index));
            builder.AddMarkupContent(5, "\r\n");
            AddPanel(builder, 6, "oi-pencil", "Mobile Offline Network Notes", typeof(ProductVersionMobileOfflineNetworkNote.Index));
            builder.AddMarkupContent(7, "\r\n");
            AddPanel(builder, 8, "oi-monitor", "Mobile Operating Systems", typeof(ProductVersionMobileOperatingSystem.Index));
            builder.AddMarkupContent(9, "\r\n");
            AddPanel(builder, 10, "oi-task", "Mobile Requirements", typeof(ProductVersionMobileRequirement.Index));
            builder.AddMarkupContent(11, "\r\n");
            AddPanel(builder, 12, "oi-phone", "Mobile Whitelist Devices", typeof(ProductVersionMobileWhitelistDevice.Index));
        }

        /// <summary>
        /// Each call opens its own region, so the inner sequence numbers 0 to 6 are scoped to that
        /// panel and can repeat for every panel. For example, Mobile Networks sits at outer
        /// sequence 4 and still uses 0 to 6 inside.
        /// </summary>
        private void AddPanel(RenderTreeBuilder builder, int sequence, string icon, string title, Type contentType)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<Panel>(0);
            builder.AddAttribute(1, "PanelHeader", (RenderFragment)(header =>
            {
                // AddMarkupContent inserts the string as raw HTML, so icon and title go in without
                // encoding. For example, icon "oi-wifi" and title "Mobile Networks" give <i
                // class="oi oi-wifi mr-2"></i>Mobile Networks.
                header.AddMarkupContent(2, $"<i class=\"oi {icon} mr-2\"></i>{title}");
            }));
            builder.AddAttribute(3, "PanelContent", (RenderFragment)(content =>
            {
                // Opening the component by Type lets each panel host a different component. That
                // type must accept ProductID and ProductVersionID as parameters, because Blazor
                // throws when it is given a parameter it has no property for.
                content.OpenComponent(4, contentType);
                content.AddAttribute(5, "ProductID", ProductID);
                content.AddAttribute(6, "ProductVersionID", ProductVersionID);
                content.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }
    }
}
