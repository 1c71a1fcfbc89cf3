/*
 * Result codes -1 for failure and 0 for success; the enum is internal to this assembly.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    enum ResponseType
    {
        Failed = -1,
        Success = 0
    }
}
