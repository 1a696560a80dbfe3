/*
 * Plain data holder pairing a DBMS ID with its name, with no behaviour.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.Dbms
{
    public class SummaryViewModel
    {
        public int DbmsID { get; set; }
        public string Name { get; set; }
    }
}
