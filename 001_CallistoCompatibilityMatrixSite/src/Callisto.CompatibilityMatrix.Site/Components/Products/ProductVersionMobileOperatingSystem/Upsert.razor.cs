/*
 * Modal body for adding or editing one mobile operating system on a product version. On
 * initialization it passes its three ID parameters to an injected UpsertViewModel to load.
 */
using System;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileOperatingSystem;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileOperatingSystem
{
    public partial class Upsert : IModalContent
    {
        [Inject]
        private UpsertViewModel ViewModel { get; set; }

        [Parameter]
        public string Title { get; set; }

        [Parameter]
        public int ProductID { get; set; }
        [Parameter]
        public int ProductVersionID { get; set; }
        /// <summary>
        /// Null when opened from Index.Create, which passes only the two product IDs; it is passed
        /// unchanged to ViewModel.Load.
        /// </summary>
        [Parameter]
        public Guid? MobileOperatingSystemID { get; set; }

        protected override Task OnInitializedAsync()
        {
            return ViewModel.Load(ProductID, ProductVersionID, MobileOperatingSystemID);
        }
    }
}
