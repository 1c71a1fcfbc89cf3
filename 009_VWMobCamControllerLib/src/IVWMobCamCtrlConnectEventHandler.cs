/*
 * Declares the argument-free handler type for the control's Connect event.
 */
namespace VWMobCamControllerLib {
    using System.Runtime.InteropServices;
    
    
    [ComVisible(false)]
    public delegate void _IVWMobCamCtrlEvents_ConnectEventHandler();
}
