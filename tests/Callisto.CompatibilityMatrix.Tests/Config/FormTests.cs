/*
 * Checks the data-annotation rules on the configuration panels' create and update forms, and how a
 * Dbms panel reacts when its add is refused. The first test takes each form from the Site's
 * services, sets one text field on it through reflection and runs the validator with every
 * property checked. The second test renders the toast, modal and panel containers together. It
 * then drives an add through the modal while the site turns down every request that is not a GET.
 */
using System.ComponentModel.DataAnnotations;
using Bunit;
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Http;
using Dbmses = Callisto.CompatibilityMatrix.Site.Components.Config.Dbms.Index;
using Forms = Callisto.CompatibilityMatrix.Site.ViewModels.Config;

namespace Callisto.CompatibilityMatrix.Tests.Config;

public class FormTests
{
    [Fact]
    public void EachPanelsNameIsRequiredAndAtMost200Characters()
    {
        using var site = new Site();
        // Pairs each form with the name of the text field under test. Most forms use Name, but
        // Dependency uses Description, Network uses Protocol and Virtualization uses Product. If a
        // property is renamed, GetProperty returns null and the ! dereference below throws.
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
            // Sets the field and validates the whole object, so the form's other properties keep
            // whatever values the service gave them while each case runs.
            bool Valid(string value)
            {
                form.GetType().GetProperty(field)!.SetValue(form, value);
                return Validator.TryValidateObject(form, new ValidationContext(form), null, validateAllProperties: true);
            }

            // Tests the edges of the limit: 0 and 201 characters must fail and exactly 200 must
            // pass. The form's full type name is the assertion message, so a failure names the
            // form.
            Assert.False(Valid(""), form.GetType().FullName);
            Assert.False(Valid(new string('x', 201)), form.GetType().FullName);
            Assert.True(Valid(new string('x', 200)), form.GetType().FullName);
        }
    }

    [Fact]
    public async Task ARefusedAddShowsAnErrorAndListsNothing()
    {
        // Only non-GET requests are refused, so the panel's first list load succeeds and the add's
        // save is turned down.
        using var site = Site.Refusing(request => !HttpMethods.IsGet(request.Method));
        using var ctx = site.Components();
        var toast = ctx.Render<ToastContainer>();
        var modal = ctx.Render<ModalContainer>();
        var panel = ctx.Render<Dbmses>();
        // The spinner overlay goes away when the first load finishes, and only then is Add
        // clicked.
        panel.WaitForAssertion(() => Assert.Empty(panel.FindAll(".spinner-overlay")));

        // The click's task is held and awaited after the submit, so the test can fill the modal
        // while the panel's handler is still running.
        var adding = panel.InvokeAsync(() => panel.Find("a[title^='Add']").ClickAsync(new()));
        await modal.WaitForElement("input").ChangeAsync(new ChangeEventArgs { Value = "Oracle 19c" });
        await modal.Find("form").SubmitAsync();
        await adding;

        // The refusal must show this text in the toast. Afterwards no modal is open and the table
        // has no rows.
        toast.WaitForAssertion(() => Assert.Contains("You do not have access to this resource.", toast.Find(".toast-body").TextContent));
        Assert.Empty(modal.FindAll(".modal"));
        Assert.Empty(panel.FindAll("tr.interactive"));
    }
}
