namespace VWMobCamControllerLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// COM coclass wrapper: every method is implemented by the runtime, which forwards the call to
    /// the registered control by its DispId, so no member has a managed body. The GUID must match
    /// the registered class or creation fails.
    /// </summary>
    [ComImport()]
    [Guid("6F3078FE-BDEB-11D3-AC98-00600872C2CE")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("VWMobCamControllerLib._IVWMobCamCtrlEvents\0\0")]
    public class VWMobCamCtrlClass : IVWMobCamCtrl, VWMobCamCtrl, _IVWMobCamCtrlEvents_Event {
        
        /// <summary>
        /// DispIds must stay as declared; renaming or reordering members is harmless, but changing
        /// an id sends the call to a different control method.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Version();
        
        /// <summary>
        /// Returns the control's int status; the shown code does not define which values mean
        /// success.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Connect();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Disconnect();
        
        /// <summary>
        /// Pan, tilt and zoom are 16-bit shorts, so managed values outside -32768..32767 cannot be
        /// passed without an explicit cast that wraps.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Move2([In()] short vPan, [In()] short vTilt, [In()] short vZoom);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Home();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Up();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Down();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Right();
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Left();
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int UpLeft();
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int UpRight();
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int DownLeft();
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int DownRight();
        
        /// <summary>
        /// Directional calls start movement; this is the matching stop for Up, Down, Left, Right
        /// and the diagonals.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int StopMvt();
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Zoom2([In()] short vZoom);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ZoomIn();
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ZoomOut();
        
        /// <summary>
        /// Speed setters return void, so a rejected value cannot be detected from the return.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetZoomSpeed([In()] short vZoom);
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int StopZoom();
        
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int IrisOpen();
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int IrisClose();
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Iris([In()] short vIris);
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int IrisAuto();
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetIrisSpeed([In()] short vIris);
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int StopIris();
        
        /// <summary>
        /// Count of preset positions; StoreMemory and RecallMemory take a short slot number, and
        /// their valid range is set by the control.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetNumberPrepos();
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int StoreMemory([In()] short nPos);
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int RecallMemory([In()] short nPos);
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FocusNear();
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FocusFar();
        
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int StopFocus();
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FocusAuto();
        
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFocusSpeed([In()] short vFocus);
        
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetSpeed([In()] short vPan, [In()] short vTilt);
        
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetPanSpeed([In()] short vPan);
        
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTiltSpeed([In()] short vTilt);
        
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetPanSpeed();
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetTiltSpeed();
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetZoomSpeed();
        
        /// <summary>
        /// DispIds 42, 45, 47 and 49 to 57 are not declared here and cannot be called through this
        /// wrapper.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SetBackLight();
        
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int UnsetBackLight();
        
        /// <summary>
        /// Returns a short, unlike the int-returning pan, tilt and zoom speed getters.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetSpeed();
        
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FocusManual();
        
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetId();
        
        /// <summary>
        /// Passes a raw command by name with a parameter string and returns the control's reply
        /// string; the Extract methods read fields out of such strings.
        /// </summary>
        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CallMCLFunction([In(), MarshalAs(UnmanagedType.BStr)] string FunctionName, [In(), MarshalAs(UnmanagedType.BStr)] string Parameters);
        
        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string StringToParam([In(), MarshalAs(UnmanagedType.BStr)] string String);
        
        /// <summary>
        /// Parameter names the field and Parameters is the string to search; ExtractBoolean
        /// likewise returns an int rather than a bool.
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ExtractInteger([In(), MarshalAs(UnmanagedType.BStr)] string Parameter, [In(), MarshalAs(UnmanagedType.BStr)] string Parameters);
        
        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ExtractString([In(), MarshalAs(UnmanagedType.BStr)] string Parameter, [In(), MarshalAs(UnmanagedType.BStr)] string Parameters);
        
        [DispId(63)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ExtractBoolean([In(), MarshalAs(UnmanagedType.BStr)] string Parameter, [In(), MarshalAs(UnmanagedType.BStr)] string Parameters);
        
        /// <summary>
        /// Returns a double, for fields that may not be integral.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double ExtractNumber([In(), MarshalAs(UnmanagedType.BStr)] string Parameter, [In(), MarshalAs(UnmanagedType.BStr)] string Parameters);
    }
}
