/*
 * Handler type for the LinkDown event; it passes an error text as a BSTR.
 */
namespace VWMobCamControllerLib {
    using System.Runtime.InteropServices;
    
    
    [ComVisible(false)]
    public delegate void _IVWMobCamCtrlEvents_LinkDownEventHandler([MarshalAs(UnmanagedType.BStr)] string TextError);
}
