// Stand-in of the VisioWave PTZ camera COM control (VWMobCamCtrl): a plain class keeping the PTZ state, since Mono cannot create COM classes.
namespace VWMobCamControllerLib {
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Stand-in of the VisioWave PTZ camera control (a COM control in the product; Mono cannot
    /// create COM classes). It keeps the state a camera head would: connection, pan, tilt and
    /// zoom position, iris, focus, speeds, the running movement and stored presets, and the
    /// commands change it. A command sent while not connected returns -1, otherwise 0. It
    /// talks to no device; Server, Port, TunnelPort, TimeOut and Blocking are kept as set.
    /// The raw-command and parameter-string functions (CallMCLFunction, StringToParam,
    /// Extract*) are not modelled and throw NotSupportedException.
    /// </summary>
    public class VWMobCamCtrlClass : IVWMobCamCtrl, VWMobCamCtrl, _IVWMobCamCtrlEvents_Event {
        
        /// <summary>
        /// While this is false, the position, lens, preset and backlight commands return -1 and
        /// change nothing; the speed setters and getters are not gated. Connect sets it and
        /// Disconnect clears it.
        /// </summary>
        private bool _connected;
        /// <summary>
        /// Positions start at 0 and have no limits, and sums are cast back to short, so they wrap:
        /// a pan of 32767 moved Right at speed 1 becomes -32768.
        /// </summary>
        private short _pan;
        private short _tilt;
        private short _zoom;
        /// <summary>
        /// Iris and focus change through Step by one speed unit per call; the iris can also be set
        /// directly with Iris.
        /// </summary>
        private short _iris;
        private short _focus;
        /// <summary>
        /// These flags are only stored. Iris clears _irisAuto, FocusManual clears _focusAuto, and
        /// none of the three changes a position.
        /// </summary>
        private bool _irisAuto;
        private bool _focusAuto;
        private bool _backLight;
        /// <summary>
        /// Each speed is the step added per command call and defaults to 1. The setters accept any
        /// short, so 0 leaves the position unchanged and a negative value reverses the direction:
        /// with pan speed -2, Right subtracts 2.
        /// </summary>
        private short _panSpeed = 1;
        private short _tiltSpeed = 1;
        private short _zoomSpeed = 1;
        private short _irisSpeed = 1;
        private short _focusSpeed = 1;
        /// <summary>
        /// Holds the name of the last directional or lens command. Every Stop method and Disconnect
        /// reset it to null, and the absolute moves leave it as it is.
        /// </summary>
        private string _movement;
        /// <summary>
        /// Maps a preset slot number to a {pan, tilt, zoom} triple. Storing into a used slot
        /// replaces its triple, so the count grows only with distinct slots.
        /// </summary>
        private readonly Dictionary<short, short[]> _presets = new Dictionary<short, short[]>();
        
        /// <summary>
        /// These are the backing fields for the explicit interface events below. They stay null
        /// until a handler subscribes, so each raise checks for null first.
        /// </summary>
        private event _IVWMobCamCtrlEvents_ConnectEventHandler ConnectEvent;
        private event _IVWMobCamCtrlEvents_TimedOutEventHandler TimedOutEvent;
        private event _IVWMobCamCtrlEvents_LinkUpEventHandler LinkUpEvent;
        private event _IVWMobCamCtrlEvents_LinkDownEventHandler LinkDownEvent;
        
        /// <summary>
        /// Address of the camera server the control talks to.
        /// </summary>
        public virtual string Server { get; set; }
        
        /// <summary>
        /// GetId also returns this value.
        /// </summary>
        public virtual int Port { get; set; }
        
        /// <summary>
        /// It is kept only as set; nothing in this class reads it.
        /// </summary>
        public virtual int TunnelPort { get; set; }
        
        /// <summary>
        /// Command time-out in milliseconds.
        /// </summary>
        public virtual int TimeOut { get; set; }
        
        /// <summary>
        /// 1 when commands wait for the camera's answer.
        /// </summary>
        public virtual int Blocking { get; set; }
        
        /// <summary>
        /// True from a Connect call until the next Disconnect.
        /// </summary>
        public virtual bool IsConnected { get { return _connected; } }
        public virtual short PanPosition { get { return _pan; } }
        public virtual short TiltPosition { get { return _tilt; } }
        public virtual short ZoomPosition { get { return _zoom; } }
        public virtual short IrisPosition { get { return _iris; } }
        public virtual short FocusPosition { get { return _focus; } }
        
        /// <summary>
        /// The running movement or lens command ("Up", "ZoomIn", "FocusFar"...), null when none.
        /// </summary>
        public virtual string Movement { get { return _movement; } }
        
        /// <summary>
        /// Because this is an explicit implementation, handlers can be attached only through an
        /// _IVWMobCamCtrlEvents_Event reference; they are forwarded to the private events.
        /// </summary>
        event _IVWMobCamCtrlEvents_ConnectEventHandler _IVWMobCamCtrlEvents_Event.Connect {
            add { ConnectEvent += value; }
            remove { ConnectEvent -= value; }
        }
        
        event _IVWMobCamCtrlEvents_TimedOutEventHandler _IVWMobCamCtrlEvents_Event.TimedOut {
            add { TimedOutEvent += value; }
            remove { TimedOutEvent -= value; }
        }
        
        event _IVWMobCamCtrlEvents_LinkUpEventHandler _IVWMobCamCtrlEvents_Event.LinkUp {
            add { LinkUpEvent += value; }
            remove { LinkUpEvent -= value; }
        }
        
        event _IVWMobCamCtrlEvents_LinkDownEventHandler _IVWMobCamCtrlEvents_Event.LinkDown {
            add { LinkDownEvent += value; }
            remove { LinkDownEvent -= value; }
        }
        
        /// <summary>
        /// Starts a pan/tilt movement: the head moves one speed step in the direction given.
        /// </summary>
        private int Move(string movement, int panDirection, int tiltDirection)
        {
            // It returns before recording anything, so a refused command leaves _movement and the
            // position as they were.
            if (!_connected) return -1;
            _movement = movement;
            // Each call moves one step at the current speeds. With pan speed 3 and tilt speed 2,
            // UpLeft takes pan from 10 to 7 and tilt from 0 to 2.
            _pan = (short)(_pan + panDirection * _panSpeed);
            _tilt = (short)(_tilt + tiltDirection * _tiltSpeed);
            return 0;
        }
        
        /// <summary>
        /// Shared by the zoom, iris and focus step commands. The ref parameter lets one body change
        /// whichever field is passed, and the caller supplies the signed step: the negated speed
        /// for ZoomOut, IrisClose and FocusNear.
        /// </summary>
        private int Step(ref short value, short step, string movement)
        {
            if (!_connected) return -1;
            _movement = movement;
            value = (short)(value + step);
            return 0;
        }
        
        private int Stop()
        {
            if (!_connected) return -1;
            // This clears whatever movement is recorded, not only a lens one, so StopZoom also
            // ends a pan started by Up.
            _movement = null;
            return 0;
        }
        
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual string Version()
        {
            // Returns a fixed text and does not check the connection.
            return "VWMobCamCtrl stand-in 1.0";
        }
        
        [DispId(4)]
        public virtual int Connect()
        {
            // Connect always succeeds and needs neither Server nor Port. Its handlers run
            // synchronously, Connect and then LinkUp, and fire again on every call, even when
            // already connected. If a handler throws, _connected stays true and the exception
            // reaches the caller.
            _connected = true;
            if (ConnectEvent != null) ConnectEvent();
            if (LinkUpEvent != null) LinkUpEvent();
            return 0;
        }
        
        [DispId(5)]
        public virtual void Disconnect()
        {
            // It returns quietly when not connected, so LinkDown fires only on a real change from
            // connected to disconnected.
            if (!_connected) return;
            _connected = false;
            // The head keeps its position, speeds and presets; only the running movement is
            // dropped.
            _movement = null;
            if (LinkDownEvent != null) LinkDownEvent("Disconnected");
        }
        
        [DispId(6)]
        public virtual int Move2([In()] short vPan, [In()] short vTilt, [In()] short vZoom)
        {
            // This is an absolute move: the values are taken as given, the speeds are ignored and
            // _movement is left unchanged.
            if (!_connected) return -1;
            _pan = vPan; _tilt = vTilt; _zoom = vZoom;
            return 0;
        }
        
        [DispId(7)]
        public virtual int Home()
        {
            if (!_connected) return -1;
            // Zoom is left as it was.
            _pan = 0; _tilt = 0;
            return 0;
        }
        
        [DispId(8)]
        public virtual int Up()
        {
            return Move("Up", 0, 1);
        }
        
        [DispId(9)]
        public virtual int Down()
        {
            return Move("Down", 0, -1);
        }
        
        [DispId(10)]
        public virtual int Right()
        {
            return Move("Right", 1, 0);
        }
        
        [DispId(11)]
        public virtual int Left()
        {
            return Move("Left", -1, 0);
        }
        
        [DispId(12)]
        public virtual int UpLeft()
        {
            return Move("UpLeft", -1, 1);
        }
        
        [DispId(13)]
        public virtual int UpRight()
        {
            return Move("UpRight", 1, 1);
        }
        
        [DispId(14)]
        public virtual int DownLeft()
        {
            return Move("DownLeft", -1, -1);
        }
        
        [DispId(15)]
        public virtual int DownRight()
        {
            return Move("DownRight", 1, -1);
        }
        
        [DispId(16)]
        public virtual int StopMvt()
        {
            if (!_connected) return -1;
            // This has the same effect as the private Stop used by the lens stop commands.
            _movement = null;
            return 0;
        }
        
        [DispId(17)]
        public virtual int Zoom2([In()] short vZoom)
        {
            if (!_connected) return -1;
            // Zoom is set directly with no range check, and pan and tilt are left alone.
            _zoom = vZoom;
            return 0;
        }
        
        [DispId(18)]
        public virtual int ZoomIn()
        {
            return Step(ref _zoom, _zoomSpeed, "ZoomIn");
        }
        
        [DispId(19)]
        public virtual int ZoomOut()
        {
            return Step(ref _zoom, (short)-_zoomSpeed, "ZoomOut");
        }
        
        [DispId(20)]
        public virtual void SetZoomSpeed([In()] short vZoom)
        {
            // The connection is not checked here; the next ZoomIn or ZoomOut uses this value.
            _zoomSpeed = vZoom;
        }
        
        [DispId(21)]
        public virtual int StopZoom()
        {
            return Stop();
        }
        
        [DispId(22)]
        public virtual int IrisOpen()
        {
            return Step(ref _iris, _irisSpeed, "IrisOpen");
        }
        
        [DispId(23)]
        public virtual int IrisClose()
        {
            return Step(ref _iris, (short)-_irisSpeed, "IrisClose");
        }
        
        [DispId(24)]
        public virtual int Iris([In()] short vIris)
        {
            if (!_connected) return -1;
            // A manual iris value turns auto iris off, while stepping with IrisOpen or IrisClose
            // leaves the flag alone.
            _iris = vIris; _irisAuto = false;
            return 0;
        }
        
        [DispId(25)]
        public virtual int IrisAuto()
        {
            if (!_connected) return -1;
            _irisAuto = true;
            return 0;
        }
        
        [DispId(26)]
        public virtual void SetIrisSpeed([In()] short vIris)
        {
            _irisSpeed = vIris;
        }
        
        [DispId(27)]
        public virtual int StopIris()
        {
            return Stop();
        }
        
        [DispId(28)]
        public virtual int GetNumberPrepos()
        {
            // It counts stored slots rather than reporting the highest slot number, and it also
            // works while disconnected: slots 1 and 5 give 2.
            return _presets.Count;
        }
        
        [DispId(29)]
        public virtual int StoreMemory([In()] short nPos)
        {
            if (!_connected) return -1;
            // A fresh array is stored, so later moves do not change the saved preset.
            _presets[nPos] = new short[] { _pan, _tilt, _zoom };
            return 0;
        }
        
        [DispId(30)]
        public virtual int RecallMemory([In()] short nPos)
        {
            short[] preset;
            // An unknown slot and a missing connection both return -1.
            if (!_connected || !_presets.TryGetValue(nPos, out preset)) return -1;
            // Pan, tilt and zoom are restored together; iris, focus and _movement are not touched.
            _pan = preset[0]; _tilt = preset[1]; _zoom = preset[2];
            return 0;
        }
        
        [DispId(31)]
        public virtual int FocusNear()
        {
            return Step(ref _focus, (short)-_focusSpeed, "FocusNear");
        }
        
        [DispId(32)]
        public virtual int FocusFar()
        {
            return Step(ref _focus, _focusSpeed, "FocusFar");
        }
        
        [DispId(33)]
        public virtual int StopFocus()
        {
            return Stop();
        }
        
        [DispId(34)]
        public virtual int FocusAuto()
        {
            if (!_connected) return -1;
            // Only the flag changes; the focus position stays where it is.
            _focusAuto = true;
            return 0;
        }
        
        [DispId(35)]
        public virtual void SetFocusSpeed([In()] short vFocus)
        {
            _focusSpeed = vFocus;
        }
        
        [DispId(36)]
        public virtual void SetSpeed([In()] short vPan, [In()] short vTilt)
        {
            // Both speeds are set at once, and GetSpeed afterwards reports only vPan.
            _panSpeed = vPan; _tiltSpeed = vTilt;
        }
        
        [DispId(37)]
        public virtual void SetPanSpeed([In()] short vPan)
        {
            _panSpeed = vPan;
        }
        
        [DispId(38)]
        public virtual void SetTiltSpeed([In()] short vTilt)
        {
            _tiltSpeed = vTilt;
        }
        
        [DispId(39)]
        public virtual int GetPanSpeed()
        {
            // The short is widened to int.
            return _panSpeed;
        }
        
        [DispId(40)]
        public virtual int GetTiltSpeed()
        {
            return _tiltSpeed;
        }
        
        [DispId(41)]
        public virtual int GetZoomSpeed()
        {
            return _zoomSpeed;
        }
        
        [DispId(43)]
        public virtual int SetBackLight()
        {
            if (!_connected) return -1;
            // Only the flag changes; no position or speed depends on it.
            _backLight = true;
            return 0;
        }
        
        [DispId(44)]
        public virtual int UnsetBackLight()
        {
            if (!_connected) return -1;
            _backLight = false;
            return 0;
        }
        
        [DispId(46)]
        public virtual short GetSpeed()
        {
            // Only the pan speed is reported; GetTiltSpeed reads the tilt speed.
            return _panSpeed;
        }
        
        [DispId(48)]
        public virtual int FocusManual()
        {
            if (!_connected) return -1;
            _focusAuto = false;
            return 0;
        }
        
        [DispId(58)]
        public virtual int GetId()
        {
            // Port is returned as the identifier, so the result changes whenever Port is set.
            return Port;
        }
        
        [DispId(59)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual string CallMCLFunction([In(), MarshalAs(UnmanagedType.BStr)] string FunctionName, [In(), MarshalAs(UnmanagedType.BStr)] string Parameters)
        {
            // It throws on every call, connected or not, without reading either argument.
            throw new NotSupportedException("The PTZ control stand-in does not model CallMCLFunction.");
        }
        
        [DispId(60)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual string StringToParam([In(), MarshalAs(UnmanagedType.BStr)] string String)
        {
            throw new NotSupportedException("The PTZ control stand-in does not model StringToParam.");
        }
        
        [DispId(61)]
        public virtual int ExtractInteger([In(), MarshalAs(UnmanagedType.BStr)] string Parameter, [In(), MarshalAs(UnmanagedType.BStr)] string Parameters)
        {
            // Like the other Extract methods, it throws whatever its arguments are.
            throw new NotSupportedException("The PTZ control stand-in does not model ExtractInteger.");
        }
        
        [DispId(62)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual string ExtractString([In(), MarshalAs(UnmanagedType.BStr)] string Parameter, [In(), MarshalAs(UnmanagedType.BStr)] string Parameters)
        {
            throw new NotSupportedException("The PTZ control stand-in does not model ExtractString.");
        }
        
        [DispId(63)]
        public virtual int ExtractBoolean([In(), MarshalAs(UnmanagedType.BStr)] string Parameter, [In(), MarshalAs(UnmanagedType.BStr)] string Parameters)
        {
            throw new NotSupportedException("The PTZ control stand-in does not model ExtractBoolean.");
        }
        
        [DispId(64)]
        public virtual double ExtractNumber([In(), MarshalAs(UnmanagedType.BStr)] string Parameter, [In(), MarshalAs(UnmanagedType.BStr)] string Parameters)
        {
            throw new NotSupportedException("The PTZ control stand-in does not model ExtractNumber.");
        }
    }
}
