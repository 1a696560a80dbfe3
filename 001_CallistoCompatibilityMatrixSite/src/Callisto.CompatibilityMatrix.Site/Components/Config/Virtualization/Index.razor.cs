/*
 * Code-behind for a Blazor component whose only work is loading its injected view model once, when
 * the component is initialized.
 */
using Callisto.AspNetCore.Components;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Config.Virtualization;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.Virtualization;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.Virtualization
{
    public partial class Index : ComponentBase
    {
        [Inject]
        private IndexViewModel                               ViewModel   { get; set; }

        /// <summary>
        /// Awaiting here acts the same as returning the task; Blazor re-renders after it finishes.
        /// </summary>
        protected override async Task OnInitializedAsync() => await ViewModel.Load();
    }
}
