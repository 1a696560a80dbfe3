/*
 * Exposes a sequence of strings for hidden sections through GetHiddenSections.
 */
namespace Callisto.CompatibilityMatrix.Site.Configuration;

public interface IAppSettings
{
    IEnumerable<string> GetHiddenSections();
}
