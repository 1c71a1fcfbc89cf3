namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Summary description for SvrState.
    /// </summary>
    public partial class SvrStateCamera
    {
    }
}
