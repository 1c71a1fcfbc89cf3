/*
 * Chooses and builds the driver object for a device from its DeviceType, and reports whether the
 * vendor library that type depends on is present. IsDriverInstalled maps each type family to a
 * check for one library file in the application's startup folder, and three encoder vendors always
 * count as installed. CreateDeviceDriverFor maps each type to a concrete driver class and passes
 * the device to its constructor. It does not check installation itself, so it builds a driver even
 * when the library is absent. Dispose releases the hidden form if one is held and clears the
 * field.
 */
using System;
using System.IO;
using System.Security.Principal;
using FenvoBex.Hal.Vendors;
using FenvoBex.Hal.Vendors.ArecontVision;
using FenvoBex.Hal.Vendors.Axis;
using FenvoBex.Hal.Vendors.DynaColor;
using FenvoBex.Hal.Vendors.Elrevex;
using FenvoBex.Hal.Vendors.EverFocus;
using FenvoBex.Hal.Vendors.EverFocus.Mv3Plus;
using FenvoBex.Hal.Vendors.GE;
using FenvoBex.Hal.Vendors.Hikvision;
using FenvoBex.Hal.Vendors.Sony;
using FenvoBex.Hal.Vendors.Visiowave;

namespace FenvoBex.Hal
{
	/// <summary>
	/// Since all devices are implemented in the same DLL subassembly, having a
	/// factory object helps Coordinator know what device to instantiate.
	/// Assumption(s): <see cref="Device.Type"/> is not null and in a valid state
	/// that can be passed to this factory.
	/// </summary>
	public class DeviceDriverFactory
	{
		/// <summary>
		/// Owned by the factory and released by Dispose.
		/// </summary>
		private System.Windows.Forms.Form _hiddenForm;

		/// <summary>
		/// Checks whether the current Windows identity belongs to the built-in Administrators role,
		/// and is evaluated again on every read.
		/// </summary>
		private bool IsAdmin
        {
			get
            {
				return new WindowsPrincipal(WindowsIdentity.GetCurrent())
					.IsInRole(WindowsBuiltInRole.Administrator);
			}
        }

		/// <summary>
		/// Each check looks for one library file in the startup folder, and the presence of that
		/// file is taken as the vendor library being installed.
		/// </summary>
		private bool IsDriverInstalledLegacy => SdkFileExists("avcodec.dll");
		private bool IsDriverInstalledSym => SdkFileExists("avcodec.dll");
		private bool IsDriverInstalledDynacolor => SdkFileExists("Client.dll");
		private bool IsDriverInstalledEverFocus => SdkFileExists("SdkShell.dll");
		private bool IsDriverInstalledHikVision => SdkFileExists("TruVNetSDK.dll");
		private bool IsDriverInstalledElrevex => SdkFileExists("HalSvrDriver.dll");
		private bool IsDriverInstalledVisiowave => SdkFileExists("VWServerController.dll");
		// Arecont doesn't install dlls into the app directory
		private bool IsDriverInstalledArecont => true;
		// Axis doesn't install dlls into the app directory
		private bool IsDriverInstalledAxis => true;
		// Sony doesn't install dlls into the app directory
		private bool IsDriverInstalledSony => true;

		bool SdkFileExists(string filename)
        {
			// Uses the startup folder rather than the current working directory, so the result
			// does not depend on where the process was launched from.
			return File.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, filename));
        }

		/// <summary>
		/// Returns false for any type without a case, so an unlisted DeviceType reads as not
		/// installed instead of throwing. For example, Tvr31 returns true only if Client.dll exists
		/// in the startup folder.
		/// </summary>
		public bool IsDriverInstalled(DeviceType type)
        {
			switch (type)
			{
				case DeviceType.DvmreCsCd:
				case DeviceType.DvmreCt:
				case DeviceType.DvmreEzt:
				case DeviceType.Dvse:
				case DeviceType.Dsr:
				case DeviceType.StoreSafe:
					return IsDriverInstalledLegacy;

				case DeviceType.SymDec1:
				case DeviceType.SymDec4:
				case DeviceType.SymDec16:
				case DeviceType.SymSafe:
					return IsDriverInstalledSym;

				case DeviceType.Tvr30:
				case DeviceType.Tvr31:
					return IsDriverInstalledDynacolor;

				// All of these types, caddy variants included, depend on the same SdkShell.dll
				// check.
				case DeviceType.Tvr20:
				case DeviceType.Mv3:
				case DeviceType.Mv3Caddy:
				case DeviceType.MV3004:
				case DeviceType.MV3008:
				case DeviceType.MV3012:
				case DeviceType.MV3004Caddy:
				case DeviceType.MV3008Caddy:
				case DeviceType.MV3012Caddy:
					return IsDriverInstalledEverFocus;

				// Every type listed here is gated on the single TruVNetSDK.dll check.
				case DeviceType.Tvr10:
				case DeviceType.Tvr11:
				case DeviceType.Tvr12:
				case DeviceType.Tvr12HD:
				case DeviceType.Tvr15HD:
				case DeviceType.Dvsrxu:
				case DeviceType.Tvr40:
				case DeviceType.Tvr41:
				case DeviceType.Tvr42:
				case DeviceType.Tvr44HD:
				case DeviceType.Tvr45HD:
				case DeviceType.Tvr60:
				case DeviceType.goVision:
				case DeviceType.goVision2:
				case DeviceType.VeDvr:
				case DeviceType.Tvn10:
				case DeviceType.Tvn11:
				case DeviceType.Tvn20:
				case DeviceType.Tvn21:
				case DeviceType.Tvn22:
				case DeviceType.Tvn50:
				case DeviceType.Tvn70:
				case DeviceType.Tvn71:
				case DeviceType.MV7000:
				case DeviceType.MV7001:
				case DeviceType.MV7000Caddy:
				case DeviceType.MV7001Caddy:
				case DeviceType.EncoderHikvision:
				case DeviceType.TvPanoramicCamera:
				case DeviceType.TvCamera:
				case DeviceType.TvRecorder:
				case DeviceType.TvIsApi:
				case DeviceType.TvrGeneric:
				case DeviceType.TvnGeneric:
					return IsDriverInstalledHikVision;

				// Tvn40 is the only type gated on the VWServerController.dll check.
				case DeviceType.Tvn40:
					return IsDriverInstalledVisiowave;

                // These three encoder types always report installed, because their properties
                // return true without checking for a file.
                case DeviceType.EncoderArecontVision:
					return IsDriverInstalledArecont;

                case DeviceType.EncoderAxis:
					return IsDriverInstalledAxis;

                case DeviceType.EncoderSony:
					return IsDriverInstalledSony;

				case DeviceType.Svr:
					return IsDriverInstalledElrevex;

				default:
					return false;
			}
		}

		/// <summary>
		/// Reads device.Type first, so a null device throws NullReferenceException. An unsupported
		/// type throws an Exception that names the type, whereas IsDriverInstalled returns false in
		/// the same case.
		/// </summary>
		public DeviceDriver CreateDeviceDriverFor(Device device)
		{
			switch (device.Type)
			{
				// DynaColor
				case DeviceType.Tvr30:
					return new Tvr30Driver(device);
				case DeviceType.Tvr31:
					return new Tvr31Driver(device);

				// EverFocus
				case DeviceType.Tvr20:
					return new Tvr20Driver(device);

				// GE
				case DeviceType.DvmreCt:
					return new LegacyDvmreCtDriver(device);
				case DeviceType.DvmreCsCd:
					return new LegacyDvmreCsCdDriver(device);
				case DeviceType.DvmreEzt:
					return new LegacyDvmreEztDriver(device);
				case DeviceType.StoreSafe:
					return new LegacyStoreSafeDriver(device);
				case DeviceType.Dsr:
					return new LegacyDsrDriver(device);
				case DeviceType.Dvse:
					return new LegacyDvseDriver(device);
				case DeviceType.SymDec1:
					return new SymDec1Driver(device);
				case DeviceType.SymDec4:
					return new SymDec4Driver(device);
				case DeviceType.SymDec16:
					return new SymDec16Driver(device);
				case DeviceType.SymSafe:
					return new SymSafeDriver(device);

				// Hikvision
				case DeviceType.Tvr10:
					return new Tvr10Driver(device);
				case DeviceType.Tvr11:
					return new Tvr11Driver(device);
				case DeviceType.Tvr12:
					return new Tvr12Driver(device);
				case DeviceType.Tvr12HD:
					return new Tvr12HdDriver(device);
				case DeviceType.Tvr15HD:
					// Ten types share TvRecorderDriver instead of having a class of their own:
					// Tvr15HD, Tvr44HD, Tvr45HD, TvRecorder, Tvn10, Tvn11, Tvn21, Tvn22, Tvn70 and
					// Tvn71.
					return new TvRecorderDriver(device);
				case DeviceType.Dvsrxu:
					return new DVSRxUDriver(device);
				case DeviceType.Tvr40:
					return new Tvr40Driver(device);
				case DeviceType.Tvr41:
					return new Tvr41Driver(device);
				case DeviceType.Tvr42:
					return new Tvr42Driver(device);
				case DeviceType.Tvr44HD:
					return new TvRecorderDriver(device);
				case DeviceType.Tvr45HD:
					return new TvRecorderDriver(device);
				case DeviceType.Tvr60:
					return new Tvr60Driver(device);
				case DeviceType.goVision:
					return new TvrR1Driver(device);
				case DeviceType.goVision2:
					return new TvrR2Driver(device);
				case DeviceType.VeDvr:
					return new VeDVRDriver(device);
				case DeviceType.TvRecorder:
					return new TvRecorderDriver(device);
				case DeviceType.TvIsApi:
					return new HikVisionISAPIDriver(device);
				case DeviceType.Tvn10:
					return new TvRecorderDriver(device);
				case DeviceType.Tvn11:
					return new TvRecorderDriver(device);
				case DeviceType.Tvn20:
					return new Tvn20Driver(device);
				case DeviceType.Tvn21:
					return new TvRecorderDriver(device);
				case DeviceType.Tvn22:
					return new TvRecorderDriver(device);
				// Listed among the Hikvision types here, while IsDriverInstalled gates it on the
				// Visiowave file.
				case DeviceType.Tvn40:
					return new Tvn40Driver(device);
				case DeviceType.Tvn50:
					return new Tvn50Driver(device);
				case DeviceType.Tvn70:
					return new TvRecorderDriver(device);
				case DeviceType.Tvn71:
					return new TvRecorderDriver(device);
				case DeviceType.TvrGeneric:
					return new TvrGenericDriver(device);
				case DeviceType.TvnGeneric:
					return new TvnGenericDriver(device);

				// The three-digit MV3 models each have separate DVR and caddy drivers, while plain
				// Mv3 and Mv3Caddy use the Legacy classes.
				case DeviceType.MV3004:
					return new MV3004DvrDriver(device);
				case DeviceType.MV3008:
					return new MV3008DvrDriver(device);
				case DeviceType.MV3012:
					return new MV3012DvrDriver(device);
				case DeviceType.MV3004Caddy:
					return new MV3004CaddyDriver(device);
				case DeviceType.MV3008Caddy:
					return new MV3008CaddyDriver(device);
				case DeviceType.MV3012Caddy:
					return new MV3012CaddyDriver(device);
				case DeviceType.Mv3:
					return new LegacyMv3Driver(device);
				case DeviceType.Mv3Caddy:
					return new LegacyMv3CaddyDriver(device);

				case DeviceType.EncoderHikvision:
					return new HikvisionEncoderDriver(device);
				case DeviceType.EncoderAxis:
					return new AxisEncoderDriver(device);
				case DeviceType.EncoderSony:
					return new SonyEncoderDriver(device);
				case DeviceType.EncoderArecontVision:
					return new ArecontVisionEncoderDriver(device);

				// Both camera types share one driver, as do the two MV7000 models and, separately,
				// their two caddy types below.
				case DeviceType.TvPanoramicCamera:
				case DeviceType.TvCamera:
					return new HikvisionCameraDriver(device);

				case DeviceType.MV7000:
				case DeviceType.MV7001:
					return new MV7000Driver(device);
				case DeviceType.MV7000Caddy:
				case DeviceType.MV7001Caddy:
					return new Mv7000CaddyDriver(device);

				// Elrevex
				case DeviceType.Svr:
					return new SvrDriver(device);

				default:
					// Reached by any DeviceType without a case here; the message includes the
					// type.
					throw new Exception($"The device type ({device.Type}) is unsupported");
			}
		}

		public void Dispose()
		{
			// Returns at once when no form is held, so calls after the first do nothing.
			if (_hiddenForm == null)
				return;

			_hiddenForm.Dispose();
			_hiddenForm = null;
		}
	}
}
