/*
 * Handler type for the TimedOut event, which passes an integer status.
 */
namespace VWMobCamControllerLib {
    using System.Runtime.InteropServices;
    
    
    [ComVisible(false)]
    public delegate void _IVWMobCamCtrlEvents_TimedOutEventHandler([In()] int bStatus);
}
