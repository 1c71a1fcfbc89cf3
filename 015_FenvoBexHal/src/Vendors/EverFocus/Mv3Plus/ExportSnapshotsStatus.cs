/*
 * Snapshot export states: none, in progress, completed or cancelled.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public enum ExportSnapshotsStatus
    {
        None = 0,
        Inprogress = 1,
        Completed = 2,
        Cancelled = 3
    }
}
