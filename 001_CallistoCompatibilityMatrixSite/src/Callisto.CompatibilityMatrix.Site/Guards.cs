/*
 * Wraps ArgumentNullException.ThrowIfNull; CallerArgumentExpression fills paramName with the
 * caller's argument text, so passing a variable named http reports "http".
 */
using System.Runtime.CompilerServices;

namespace Callisto.CompatibilityMatrix.Site;

internal static class Guards
{
    internal static class NullArgument
    {
        public static void ThrowIfNull(object argument, [CallerArgumentExpression(nameof(argument))] string paramName = null) =>
            ArgumentNullException.ThrowIfNull(argument, paramName);
    }
}
