/*
 * Search kinds: plain search 0, and disk analysis 1 by auto-increment.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public enum SearchType
    {
        Search = 0,
        DiskAnalysis
    }
}
