// Stand-in for the organisation's sign-in service, which is not part of this project:
// it signs in the user named by "SignIn:UserName" in the site's settings, so that
// [Authorize] pages and AuthorizeView work. No user named there means nobody is signed in.
using System.Security.Claims;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.Configuration;

namespace Callisto.CompatibilityMatrix.Stubs.SignIn;

public class SettingsAuthenticationStateProvider : AuthenticationStateProvider
{
    private readonly IConfiguration configuration;

    public SettingsAuthenticationStateProvider(IConfiguration configuration)
    {
        this.configuration = configuration;
    }

    public override Task<AuthenticationState> GetAuthenticationStateAsync()
    {
        var userName = configuration["SignIn:UserName"];
        var identity = string.IsNullOrWhiteSpace(userName)
            ? new ClaimsIdentity()
            : new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, userName) }, "Stand-in");

        return Task.FromResult(new AuthenticationState(new ClaimsPrincipal(identity)));
    }
}
