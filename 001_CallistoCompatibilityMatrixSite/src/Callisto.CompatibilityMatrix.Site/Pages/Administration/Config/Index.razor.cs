/*
 * Renders the authorized configuration page as two sections, general and mobile, each opened by a
 * large Header and filled with Panel components. BuildRenderTree drives the page and calls the two
 * static helpers in order. Each helper claims a small block of sequence numbers from its start
 * value, so the start values passed in must keep those blocks apart. Each panel pairs a raw HTML
 * header, usually an icon tag plus a title, with a config list component rendered as its body.
 */
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ConfigComponents = Callisto.CompatibilityMatrix.Site.Components.Config;

namespace Callisto.CompatibilityMatrix.Site.Pages.Administration.Config
{
    [Authorize]
    [Route("/Administration/Config")]
    [Route("/Administration/Config/Index")]
    public class Index : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The header at 0 takes 0 to 2, so the section element opens at 5, clear of that
            // block.
            AddHeader(builder, 0, "General Configuration");
            builder.OpenElement(5, "section");
            // Panels start ten apart because AddPanel uses its start plus up to four. The panel at
            // 10 takes 10, 11 and 13 here, and 12 and 14 inside its fragments.
            AddPanel<ConfigComponents.ApplicationPublishingProduct.Index>(builder, 10, "<i class=\"oi oi-copywriting mr-2\"></i>Application Publishing Products");
            AddPanel<ConfigComponents.Dbms.Index>(builder, 20, "<i class=\"oi oi-hard-drive mr-2\"></i>DBMSes");
            AddPanel<ConfigComponents.IntegratedProduct.Index>(builder, 30, "<i class=\"oi oi-cart mr-2\"></i>Integrated Products");
            AddPanel<ConfigComponents.License.Index>(builder, 40, "<i class=\"oi oi-badge mr-2\"></i>Licenses");
            AddPanel<ConfigComponents.LifecyclePolicy.Index>(builder, 50, "<i class=\"oi oi-calendar mr-2\"></i>Lifecycle Policies");
            AddPanel<ConfigComponents.Network.Index>(builder, 60, "<i class=\"oi oi-wifi mr-2\"></i>Networks");
            AddPanel<ConfigComponents.OperatingSystem.Index>(builder, 70, "<i class=\"oi oi-monitor mr-2\"></i>Operating Systems");
            AddPanel<ConfigComponents.OptionalProduct.Index>(builder, 80, "<i class=\"oi oi-cart mr-2\"></i>Optional Products");
            AddPanel<ConfigComponents.Dependency.Index>(builder, 90, "Prerequisites");
            AddPanel<ConfigComponents.ProductType.Index>(builder, 100, "<i class=\"oi oi-box mr-2\"></i>Product Types");
            AddPanel<ConfigComponents.ToolGroup.Index>(builder, 110, "<i class=\"oi oi-wrench mr-2\"></i>Tool Groups");
            AddPanel<ConfigComponents.Virtualization.Index>(builder, 120, "<i class=\"oi oi-terminal mr-2\"></i>Virtualizations");
            builder.CloseElement();

            // Mobile starts at 200, so the general block, which ends at 124, can grow without
            // reusing numbers.
            AddHeader(builder, 200, "Mobile Configuration");
            builder.OpenElement(205, "section");
            AddPanel<ConfigComponents.MobileBESLicense.Index>(builder, 210, "<i class=\"oi oi-badge mr-2\"></i>BES Licenses");
            AddPanel<ConfigComponents.MobileBrowser.Index>(builder, 220, "<i class=\"oi oi-code mr-2\"></i>Browsers");
            AddPanel<ConfigComponents.MobileDevice.Index>(builder, 230, "<i class=\"oi oi-phone mr-2\"></i>Devices");
            AddPanel<ConfigComponents.MobileNetwork.Index>(builder, 240, "<i class=\"oi oi-wifi mr-2\"></i>Networks");
            AddPanel<ConfigComponents.MobileOperatingSystem.Index>(builder, 250, "<i class=\"oi oi-monitor mr-2\"></i>Operating Systems");
            AddPanel<ConfigComponents.MobileRequirement.Index>(builder, 260, "<i class=\"oi oi-task mr-2\"></i>Requirements");
            AddPanel<ConfigComponents.MobileWhitelistDevice.Index>(builder, 270, "<i class=\"oi oi-phone mr-2\"></i>Whitelist Devices");
            builder.CloseElement();
        }

        /// <summary>
        /// Writes a Header component with a fixed large size class, using sequence through sequence
        /// plus 2.
        /// </summary>
        private static void AddHeader(RenderTreeBuilder builder, int sequence, string text)
        {
            builder.OpenComponent<Header>(sequence);
            builder.AddAttribute(sequence + 1, "SizeCssClass", "large");
            builder.AddAttribute(sequence + 2, "Text", text);
            builder.CloseComponent();
        }

        /// <summary>
        /// TContent must be a component type, and it is rendered with no parameters as the panel
        /// body.
        /// </summary>
        private static void AddPanel<TContent>(RenderTreeBuilder builder, int sequence, string headerMarkup) where TContent : IComponent
        {
            builder.OpenComponent<Panel>(sequence);
            // The lambdas capture sequence and headerMarkup and run later, when Panel renders its
            // fragments, each on its own builder.
            builder.AddAttribute(sequence + 1, "PanelHeader", (RenderFragment)(header =>
            {
                // AddMarkupContent inserts the string as raw HTML, so the icon tags render as
                // elements instead of escaped text.
                header.AddMarkupContent(sequence + 2, headerMarkup);
            }));
            builder.AddAttribute(sequence + 3, "PanelContent", (RenderFragment)(content =>
            {
                content.OpenComponent<TContent>(sequence + 4);
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
