/*
 * Code-behind for a Blazor modal component that, during initialization, loads its injected view
 * model for the record selected by the ID parameter.
 */
using Callisto.AspNetCore.Components;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Config.Virtualization;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.Virtualization;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.Virtualization
{
    public partial class Update : ComponentBase, IModalContent
    {
        [Parameter]
        public          string               Title       { get; set; }
        /// <summary>
        /// The parent must supply this before initialization, because Load reads it only then; if
        /// omitted it is 0, and later changes trigger no reload.
        /// </summary>
        [Parameter]
        public          int                  ID          { get; set; } 

        [Inject]
        private         UpdateViewModel     ViewModel   { get; set; }

        protected override Task OnInitializedAsync() => ViewModel.Load(ID);
    }
}
