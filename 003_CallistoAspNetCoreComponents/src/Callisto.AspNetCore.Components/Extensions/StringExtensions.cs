using System;
using System.Linq;
using System.Net;

namespace Callisto.AspNetCore.Components;

public static class StringExtensions
{
    public static string ConvertLinksToAnchorElements(this string text)
    {
        if (string.IsNullOrWhiteSpace(text))
            return text;

        var results = WebUtility.HtmlEncode(text);

        var hyperlinkBeginnings = new string[] { "http", "www" };
        var words = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);

        foreach (var word in words.Where(x => hyperlinkBeginnings.Any(y => x.StartsWith(y, StringComparison.InvariantCultureIgnoreCase))))
        {
            var actual = WebUtility.HtmlEncode(word.Trim(' ', '.', ','));
            results = results.Replace(actual, $"<a href=\"{actual}\" target=\"_blank\">{actual}</a>");
        }

        return results;
    }

    public static string TruncateWithEllipse(this string text, int maxLength)
    {
        if (string.IsNullOrEmpty(text) || text.Length <= maxLength)
            return text;

        return text.Substring(0, maxLength) + "...";
    }
}
