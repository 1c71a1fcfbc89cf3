/*
 * Handler type for the LinkUp event, which passes no arguments.
 */
namespace VWMobCamControllerLib {
    using System.Runtime.InteropServices;
    
    
    [ComVisible(false)]
    public delegate void _IVWMobCamCtrlEvents_LinkUpEventHandler();
}
