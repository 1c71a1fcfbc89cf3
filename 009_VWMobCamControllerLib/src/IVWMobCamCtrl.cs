using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VWMobCamControllerLib
{

	/// <summary>
	/// Interface IVWMobCamCtrl
	/// </summary>
	[Guid("C3C32CA7-AB5B-4C80-A739-8E1662658F13")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IVWMobCamCtrl
	{
		/// <summary>
		/// Version
		/// Returns the version.
		/// </summary>
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string Version();

		/// <summary>
		/// Connect
		/// Connects to the camera.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Connect();

		/// <summary>
		/// Disconnect
		/// Disconnects the camera.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Disconnect();

		/// <summary>
		/// Move2
		/// Moves the camera head.
		/// </summary>
		/// <p/><param name="vPan">System.Int16, In parameter</param>
		/// <p/><param name="vTilt">System.Int16, In parameter</param>
		/// <p/><param name="vZoom">System.Int16, In parameter</param>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Move2([In] short vPan, [In] short vTilt, [In] short vZoom);

		/// <summary>
		/// Home
		/// Applies the Home motion.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Home();

		/// <summary>
		/// Up
		/// Applies the Up motion.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Up();

		/// <summary>
		/// Down
		/// Applies the Down motion.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Down();

		/// <summary>
		/// Right
		/// Applies the Right motion.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Right();

		/// <summary>
		/// Left
		/// Applies the Left motion.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Left();

		/// <summary>
		/// UpLeft
		/// Applies the UpLeft motion.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int UpLeft();

		/// <summary>
		/// UpRight
		/// Applies the UpRight motion.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int UpRight();

		/// <summary>
		/// DownLeft
		/// Applies the DownLeft motion.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int DownLeft();

		/// <summary>
		/// DownRight
		/// Applies the DownRight motion.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int DownRight();

		/// <summary>
		/// StopMvt
		/// Stops the camera from moving.
		/// </summary>
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int StopMvt();

		/// <summary>
		/// Zoom2
		/// Sets the zoom.
		/// </summary>
		/// <p/><param name="vZoom">System.Int16, In parameter</param>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Zoom2([In] short vZoom);

		/// <summary>
		/// ZoomIn
		/// Applies the ZoomIn motion.
		/// </summary>
		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int ZoomIn();

		/// <summary>
		/// ZoomOut
		/// Applies the ZoomOut motion.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int ZoomOut();

		/// <summary>
		/// SetZoomSpeed
		/// Sets the zoom controller speed.
		/// </summary>
		/// <p/><param name="vZoom">System.Int16, In parameter</param>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetZoomSpeed([In] short vZoom);

		/// <summary>
		/// StopZoom
		/// Stops the zoom.
		/// </summary>
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int StopZoom();

		/// <summary>
		/// IrisOpen
		/// Opens the iris.
		/// </summary>
		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int IrisOpen();

		/// <summary>
		/// IrisClose
		/// Closes the iris.
		/// </summary>
		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int IrisClose();

		/// <summary>
		/// Iris
		/// Sets the iris to position vIris.
		/// </summary>
		/// <p/><param name="vIris">System.Int16, In parameter</param>
		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Iris([In] short vIris);

		/// <summary>
		/// IrisAuto
		/// Sets the iris to auto.
		/// </summary>
		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int IrisAuto();

		/// <summary>
		/// SetIrisSpeed
		/// Sets the iris speed.
		/// </summary>
		/// <p/><param name="vIris">System.Int16, In parameter</param>
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetIrisSpeed([In] short vIris);

		/// <summary>
		/// StopIris
		/// Stops the iris.
		/// </summary>
		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int StopIris();

		/// <summary>
		/// GetNumberPrepos
		/// Gets the number of preset positions.
		/// </summary>
		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetNumberPrepos();

		/// <summary>
		/// StoreMemory
		/// Stores the current position in the memory at position nPos.
		/// </summary>
		/// <p/><param name="nPos">System.Int16, In parameter</param>
		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int StoreMemory([In] short nPos);

		/// <summary>
		/// RecallMemory
		/// Moves the camera head to the position stored in memory at position nPos.
		/// </summary>
		/// <p/><param name="nPos">System.Int16, In parameter</param>
		[DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int RecallMemory([In] short nPos);

		/// <summary>
		/// FocusNear
		/// Applies the FocusNear motion.
		/// </summary>
		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int FocusNear();

		/// <summary>
		/// FocusFar
		/// Applies the FocusFar motion.
		/// </summary>
		[DispId(32)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int FocusFar();

		/// <summary>
		/// StopFocus
		/// Stops the focus.
		/// </summary>
		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int StopFocus();

		/// <summary>
		/// FocusAuto
		/// Sets the focus to auto.
		/// </summary>
		[DispId(34)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int FocusAuto();

		/// <summary>
		/// SetFocusSpeed
		/// Sets the focus speed.
		/// </summary>
		/// <p/><param name="vFocus">System.Int16, In parameter</param>
		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFocusSpeed([In] short vFocus);

		/// <summary>
		/// SetSpeed
		/// Sets the pan/tilt movement speed.
		/// </summary>
		/// <p/><param name="vPan">System.Int16, In parameter</param>
		/// <p/><param name="vTilt">System.Int16, In parameter</param>
		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetSpeed([In] short vPan, [In] short vTilt);

		/// <summary>
		/// SetPanSpeed
		/// Sets the pan speed.
		/// </summary>
		/// <p/><param name="vPan">System.Int16, In parameter</param>
		[DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetPanSpeed([In] short vPan);

		/// <summary>
		/// SetTiltSpeed
		/// Sets the tilt speed.
		/// </summary>
		/// <p/><param name="vTilt">System.Int16, In parameter</param>
		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetTiltSpeed([In] short vTilt);

		/// <summary>
		/// GetPanSpeed
		/// Gets the pan speed.
		/// </summary>
		[DispId(39)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetPanSpeed();

		/// <summary>
		/// GetTiltSpeed
		/// Gets the tilt speed.
		/// </summary>
		[DispId(40)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetTiltSpeed();

		/// <summary>
		/// GetZoomSpeed
		/// Gets the zoom speed.
		/// </summary>
		[DispId(41)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetZoomSpeed();

		/// <summary>
		/// SetBackLight
		/// Activates the backlight control
		/// </summary>
		[DispId(43)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SetBackLight();

		/// <summary>
		/// UnsetBackLight
		/// Deactivates the backlight control
		/// </summary>
		[DispId(44)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int UnsetBackLight();

		/// <summary>
		/// GetSpeed
		/// Gets the speed.
		/// </summary>
		[DispId(46)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		short GetSpeed();

		/// <summary>
		/// FocusManual
		/// Sets the focus to manual.
		/// </summary>
		[DispId(48)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int FocusManual();

		/// <summary>
		/// GetId
		/// Gets the current camera ID.
		/// </summary>
		[DispId(58)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetId();

		/// <summary>
		/// CallMCLFunction
		/// Call a MCL function
		/// </summary>
		/// <p/><param name="FunctionName">System.String, In parameter</param>
		/// <p/><param name="Parameters">System.String, In parameter</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(59)]
		string CallMCLFunction([In][MarshalAs(UnmanagedType.BStr)] string FunctionName, [In][MarshalAs(UnmanagedType.BStr)] string Parameters);

		/// <summary>
		/// StringToParam
		/// Converts a string into a MCL parameter.
		/// </summary>
		/// <p/><param name="String">System.String, In parameter</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(60)]
		string StringToParam([In][MarshalAs(UnmanagedType.BStr)] string String);

		/// <summary>
		/// ExtractInteger
		/// Gets the value of a parameter which is an integer.
		/// </summary>
		/// <p/><param name="Parameter">System.String, In parameter</param>
		/// <p/><param name="Parameters">System.String, In parameter</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(61)]
		int ExtractInteger([In][MarshalAs(UnmanagedType.BStr)] string Parameter, [In][MarshalAs(UnmanagedType.BStr)] string Parameters);

		/// <summary>
		/// ExtractString
		/// Gets the value of a parameter which is a string.
		/// </summary>
		/// <p/><param name="Parameter">System.String, In parameter</param>
		/// <p/><param name="Parameters">System.String, In parameter</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(62)]
		string ExtractString([In][MarshalAs(UnmanagedType.BStr)] string Parameter, [In][MarshalAs(UnmanagedType.BStr)] string Parameters);

		/// <summary>
		/// ExtractBoolean
		/// Gets the value of a parameter which is a Boolean.
		/// </summary>
		/// <p/><param name="Parameter">System.String, In parameter</param>
		/// <p/><param name="Parameters">System.String, In parameter</param>
		[DispId(63)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int ExtractBoolean([In][MarshalAs(UnmanagedType.BStr)] string Parameter, [In][MarshalAs(UnmanagedType.BStr)] string Parameters);

		/// <summary>
		/// ExtractNumber
		/// Gets the value of a parameter which is a number.
		/// </summary>
		/// <p/><param name="Parameter">System.String, In parameter</param>
		/// <p/><param name="Parameters">System.String, In parameter</param>
		[DispId(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		double ExtractNumber([In][MarshalAs(UnmanagedType.BStr)] string Parameter, [In][MarshalAs(UnmanagedType.BStr)] string Parameters);
	}
}
