namespace VWMobCamControllerLib {
    
    
    /// <summary>
    /// The control's class interface: its methods and its events.
    /// </summary>
    public interface VWMobCamCtrl : IVWMobCamCtrl, _IVWMobCamCtrlEvents_Event {
    }
}
