using Bunit;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Tests;

/// <summary>
/// A user's click, change or submit on a rendered component, found and acted on in one step on the
/// renderer's dispatcher, so that a render of what the site loads meanwhile can't come between the two.
/// </summary>
internal static class Act
{
    public static void Click<T>(this IRenderedComponent<T> cut, string selector) where T : IComponent =>
        On(cut, () => cut.Find(selector).Click());

    public static void Change<T>(this IRenderedComponent<T> cut, string selector, object value) where T : IComponent =>
        On(cut, () => cut.Find(selector).Change(value));

    public static void Submit<T>(this IRenderedComponent<T> cut, string selector) where T : IComponent =>
        On(cut, () => cut.Find(selector).Submit());

    /// <summary>
    /// Blocks until the action has run on the renderer's dispatcher. An exception from it is
    /// rethrown as itself in the calling test.
    /// </summary>
    public static void On<T>(this IRenderedComponent<T> cut, Action act) where T : IComponent =>
        cut.InvokeAsync(act).GetAwaiter().GetResult();
}
