/*
 * Backs the user details view: Load fetches one user and hands it, with the modal service, to a
 * mapping that fills this instance. The two Edit methods open modals for role membership and
 * product permissions. Each edit modal receives UserID as a parameter. When it closes with Ok and
 * data of the expected collection type, the matching list here is replaced whole. Load must run
 * first so that UserID holds the user's ID.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Security.UserRole;
using Callisto.CompatibilityMatrix.Site.Components.Security.UserProduct;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Security.User;
using Callisto.CompatibilityMatrix.Site.ViewModels.Security.UserProduct;
using Callisto.CompatibilityMatrix.Site.ViewModels.Security.UserRole;
using Callisto.CompatibilityMatrix.Shared.Model.Security.User;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Security.User
{
    internal class DetailsViewModel
    {
        private readonly IModalService modalService;
        private readonly IServiceFactory serviceFactory;

        /// <summary>
        /// Both lists start empty so a view can bind to them before Load completes.
        /// </summary>
        public ICollection<UserRole.SummaryViewModel> Roles { get; set; } = new List<UserRole.SummaryViewModel>();
        public ICollection<UserProduct.SummaryViewModel> Products { get; set; } = new List<UserProduct.SummaryViewModel>();

        public DetailsViewModel(IModalService modalService, IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load(int userID)
        {
            try
            {
                IsLoading = true;

                // Set before the fetch, so UserID holds the requested ID even if Get throws; that
                // exception is not caught here and reaches the caller.
                UserID = userID;

                DetailsModel user = await serviceFactory.CreateUsersService().Get(UserID);
                user.ToDetailsViewModel(this, modalService);
            }
            finally
            {
                IsLoading = false;
            }
        }

        public async Task EditRoles()
        {
            ModalResponse response = await modalService.Show<Callisto.CompatibilityMatrix.Site.Components.Security.UserRole.Upsert>("Edit Role Membership", new Dictionary<string, object>
            {
                { "UserID", this.UserID }
            });

            // A cancelled modal, or data of another type, leaves Roles as it was.
            if (response.Result == ModalResult.Ok)
            {
                if (response.Data is IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Security.UserRole.DetailsModel> roles)
                {
                    Roles = roles.Select(x => x.ToSummaryViewModel()).ToList();
                }
            }
        }

        public async Task EditProducts()
        {
            ModalResponse response = await modalService.Show<Callisto.CompatibilityMatrix.Site.Components.Security.UserProduct.Upsert>("Edit Product Permissions", new Dictionary<string, object>
            {
                { "UserID", this.UserID }
            });

            if (response.Result == ModalResult.Ok)
            {
                if (response.Data is IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Security.UserProduct.DetailsModel> products)
                {
                    // The whole list is rebuilt from the returned permissions, so rows missing
                    // from the result disappear.
                    this.Products = products.Select(x => x.ToSummaryViewModel(modalService)).ToList();
                }
            }
        }

        public int UserID { get; set; }

        public string Name { get; set; }

        public int UserTypeID { get; set; }

        /// <summary>
        /// Unlike the other view models in this area, this flag can be set from outside.
        /// </summary>
        public bool IsLoading { get; set; }
    }
}
