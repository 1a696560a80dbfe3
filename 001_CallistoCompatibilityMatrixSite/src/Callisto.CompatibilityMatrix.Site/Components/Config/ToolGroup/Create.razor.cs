/*
 * Code-behind for a Blazor component used as modal content; during initialization it starts the
 * injected view model's Load and hands that task to the framework.
 */
using Callisto.AspNetCore.Components;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Config.ToolGroup;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.ToolGroup;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.ToolGroup
{
    public partial class Create : ComponentBase, IModalContent
    {
        [Parameter]
        public          string           Title       { get; set; }

        [Inject]
        private         CreateViewModel  ViewModel   { get; set; }

        /// <summary>
        /// Returns the Load task without awaiting it; Blazor still awaits it and re-renders once it
        /// completes.
        /// </summary>
        protected override Task OnInitializedAsync() => ViewModel.Load();
    }
}
