/*
 * Declares the dispatch-only COM event interface for the camera control: four callbacks, DispIds 1
 * to 4, that match the Connect, TimedOut, LinkUp and LinkDown handler delegates. ComImport with
 * InterfaceIsIDispatch means callers reach it late-bound through IDispatch by DispId, and the
 * runtime supplies the method bodies, so no managed code implements them.
 */
namespace VWMobCamControllerLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("0B33216C-E8B1-4EB1-9EA9-4B775FDF68CE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IVWMobCamCtrlEvents {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Connect();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TimedOut([In()] int bStatus);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LinkUp();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LinkDown([MarshalAs(UnmanagedType.BStr)] string TextError);
    }
}
