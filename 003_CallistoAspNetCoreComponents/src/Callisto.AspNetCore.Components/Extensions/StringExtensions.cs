/*
 * Turns plain text into HTML: the text is HTML-encoded, and any space-separated word starting with
 * "http" or "www", case-insensitively, is wrapped in an anchor that opens in a new tab.
 * TruncateWithEllipse cuts text longer than a limit and appends "...".
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Callisto.AspNetCore.Components;

public static class StringExtensions
{
    public static string ConvertLinksToAnchorElements(this string text)
    {
        if (string.IsNullOrWhiteSpace(text))
            return text;

        // Encoding happens first, so the anchors inserted below are the only markup in the result.
        var results = WebUtility.HtmlEncode(text);

        var hyperlinkBeginnings = new string[] { "http", "www" };
        var words = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);

        // Trimming removes trailing punctuation such as a sentence-ending period. Links are
        // encoded to match the encoded text. Sorting longest first makes the alternation prefer a
        // longer link over a shorter one it begins with.
        var links = words.Where(x => hyperlinkBeginnings.Any(y => x.StartsWith(y, StringComparison.InvariantCultureIgnoreCase)))
            .Select(word => WebUtility.HtmlEncode(word.Trim(' ', '.', ',')))
            .Distinct()
            .OrderByDescending(x => x.Length)
            .ToList();

        if (links.Count > 0)
        {
            results = Regex.Replace(results, string.Join("|", links.Select(Regex.Escape)), match =>
            {
                var actual = match.Value;
                var href = actual.StartsWith("www", StringComparison.InvariantCultureIgnoreCase) ? "https://" + actual : actual;
                return $"<a href=\"{href}\" target=\"_blank\">{actual}</a>";
            });
        }

        return results;
    }

    public static string TruncateWithEllipse(this string text, int maxLength)
    {
        // Null, empty, or text no longer than maxLength is returned as is.
        if (string.IsNullOrEmpty(text) || text.Length <= maxLength)
            return text;

        return text.Substring(0, maxLength) + "...";
    }
}
