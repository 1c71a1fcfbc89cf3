/*
 * Defines HalException subclasses that pair a readable message with an ErrorCode and keep the
 * failing device type or device in a public field for handlers.
 */
using System;

namespace FenvoBex.Hal
{
	public class DriverNotInstalledException : HalException
	{
		public DeviceType DeviceType;

		public DriverNotInstalledException(DeviceType type)
			: base(string.Format("Driver not found for device type {0}", DeviceTypeConverter.GetDisplayText(type)), ErrorCode.SdkNotInstalled)
		{
			DeviceType = type;
		}
	}

	public class CouldntConnectException : HalException
	{
		public CouldntConnectException(string message, Exception innerException)
			: base(message, innerException, ErrorCode.CouldntConnect) { }
	}

	public class CouldntConnectRecorderException : CouldntConnectException
	{
		public Device Device;

		/// <summary>
		/// A null device still yields a usable exception with a generic message; otherwise the
		/// message names the device's title and its address:port.
		/// </summary>
		public CouldntConnectRecorderException(Device device, Exception innerException)
			: base((device == null)
					? "Couldn't connect to unknown device"
					: String.Format("Couldn't connect to device ({0} at {1}:{2})", device.Title, device.Address, device.Port),
					innerException)
		{
			Device = device;
		}
	}
}
