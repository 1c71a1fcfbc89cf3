namespace VWMobCamControllerLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The control's events as .NET events (the source interface _IVWMobCamCtrlEvents seen from
    /// managed code); _IVWMobCamCtrlEvents_EventProvider implements it over COM connection points.
    /// </summary>
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IVWMobCamCtrlEvents_Event {
        
        event _IVWMobCamCtrlEvents_ConnectEventHandler Connect;
        
        event _IVWMobCamCtrlEvents_TimedOutEventHandler TimedOut;
        
        event _IVWMobCamCtrlEvents_LinkUpEventHandler LinkUp;
        
        event _IVWMobCamCtrlEvents_LinkDownEventHandler LinkDown;
    }
}
