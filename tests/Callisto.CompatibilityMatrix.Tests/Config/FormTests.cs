using System.ComponentModel.DataAnnotations;
using Bunit;
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Dbmses = Callisto.CompatibilityMatrix.Site.Components.Config.Dbms.Index;
using Forms = Callisto.CompatibilityMatrix.Site.ViewModels.Config;

namespace Callisto.CompatibilityMatrix.Tests.Config;

public class FormTests
{
    [Fact]
    public void EachPanelsNameIsRequiredAndAtMost200Characters()
    {
        using var site = new Site();
        var forms = new (object Form, string Field)[]
        {
            (site.Get<Forms.ApplicationPublishingProduct.CreateViewModel>(), "Name"), (site.Get<Forms.ApplicationPublishingProduct.UpdateViewModel>(), "Name"),
            (site.Get<Forms.Dbms.CreateViewModel>(), "Name"), (site.Get<Forms.Dbms.UpdateViewModel>(), "Name"),
            (site.Get<Forms.Dependency.CreateViewModel>(), "Description"), (site.Get<Forms.Dependency.UpdateViewModel>(), "Description"),
            (site.Get<Forms.IntegratedProduct.CreateViewModel>(), "Name"), (site.Get<Forms.IntegratedProduct.UpdateViewModel>(), "Name"),
            (site.Get<Forms.License.CreateViewModel>(), "Name"), (site.Get<Forms.License.UpdateViewModel>(), "Name"),
            (site.Get<Forms.LifecyclePolicy.CreateViewModel>(), "Name"), (site.Get<Forms.LifecyclePolicy.UpdateViewModel>(), "Name"),
            (site.Get<Forms.Network.CreateViewModel>(), "Protocol"), (site.Get<Forms.Network.UpdateViewModel>(), "Protocol"),
            (site.Get<Forms.OperatingSystem.CreateViewModel>(), "Name"), (site.Get<Forms.OperatingSystem.UpdateViewModel>(), "Name"),
            (site.Get<Forms.OptionalProduct.CreateViewModel>(), "Name"), (site.Get<Forms.OptionalProduct.UpdateViewModel>(), "Name"),
            (site.Get<Forms.ProductType.CreateViewModel>(), "Name"), (site.Get<Forms.ProductType.UpdateViewModel>(), "Name"),
            (site.Get<Forms.Virtualization.CreateViewModel>(), "Product"), (site.Get<Forms.Virtualization.UpdateViewModel>(), "Product"),
        };

        foreach (var (form, field) in forms)
        {
            bool Valid(string value)
            {
                form.GetType().GetProperty(field)!.SetValue(form, value);
                return Validator.TryValidateObject(form, new ValidationContext(form), null, validateAllProperties: true);
            }

            Assert.False(Valid(""), form.GetType().FullName);
            Assert.False(Valid(new string('x', 201)), form.GetType().FullName);
            Assert.True(Valid(new string('x', 200)), form.GetType().FullName);
        }
    }

    [Fact]
    public async Task ARefusedAddShowsAnErrorAndListsNothing()
    {
        using var site = new Site(configureApi: builder => builder.ConfigureServices(services => services.AddSingleton<IStartupFilter, RefuseChanges>()));
        using var ctx = site.Components();
        var toast = ctx.Render<ToastContainer>();
        var modal = ctx.Render<ModalContainer>();
        var panel = ctx.Render<Dbmses>();
        panel.WaitForAssertion(() => Assert.Empty(panel.FindAll(".spinner-overlay")));

        var adding = panel.Find("a[title^='Add']").ClickAsync(new());
        await modal.WaitForElement("input").ChangeAsync(new ChangeEventArgs { Value = "Oracle 19c" });
        await modal.Find("form").SubmitAsync();
        await adding;

        toast.WaitForAssertion(() => Assert.Contains("You do not have access to this resource.", toast.Find(".toast-body").TextContent));
        Assert.Empty(modal.FindAll(".modal"));
        Assert.Empty(panel.FindAll("tr.interactive"));
    }

    /// <summary>The API answers 403 to everything but reads.</summary>
    private sealed class RefuseChanges : IStartupFilter
    {
        public Action<IApplicationBuilder> Configure(Action<IApplicationBuilder> next) => app =>
        {
            app.Use((context, rest) =>
            {
                if (HttpMethods.IsGet(context.Request.Method))
                    return rest();
                context.Response.StatusCode = StatusCodes.Status403Forbidden;
                return Task.CompletedTask;
            });
            next(app);
        };
    }
}
