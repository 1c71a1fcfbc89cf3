/*
 * Maps devices to their drivers under a lock on the instance. Identity is decided by AreSameDevice
 * rather than object equality: caddies match on the Id of their first hard drive, and other
 * devices match on address, port, type and id. Nested calls, such as GetDeviceDriver inside Add,
 * re-enter the same lock, which Monitor allows. Add ignores a device that already matches an
 * existing entry.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal
{
	public class DeviceDriverDictionary
	{
		private Dictionary<Device, DeviceDriver> _deviceDriversByDevice = new Dictionary<Device, DeviceDriver>();

		public int Count
		{
			get
			{
				lock (this)
				{
					return _deviceDriversByDevice.Count;
				}
			}
		}

		public Device[] Devices
		{
			get
			{
				lock (this)
				{
					// Returns a snapshot array, so callers can enumerate it without holding the
					// lock.
					Device[] result = new Device[_deviceDriversByDevice.Keys.Count];
					_deviceDriversByDevice.Keys.CopyTo(result, 0);
					return result;
				}
			}
		}

		public bool Contains(Device device)
		{
			lock (this)
			{
				if (device == null)
					return false;

				// Compares against each driver's own Device, not against the dictionary key.
				foreach (var deviceDriver in _deviceDriversByDevice.Values)
				{
					if (AreSameDevice(deviceDriver.Device, device))
						return true;
				}

				return false;
			}
		}

		private bool AreSameDevice(Device d1, Device d2)
		{
			if (d1 == null || d2 == null)
				return false;

			// Devices of different runtime types never match, which also guarantees caddy2 is a
			// HardDriveCaddy whenever caddy1 is.
			if (d1.GetType() != d2.GetType())
				return false;

			var caddy1 = d1 as HardDriveCaddy;
			if (caddy1 != null)
			{
				var caddy2 = d2 as HardDriveCaddy;
				if (caddy1.Type != caddy2.Type)
					return false;

				// Note: both caddies should have only one HardDiskDrive item
				if (caddy1.HardDiskDrives.Count == 0)
					return false;

				if (caddy2.HardDiskDrives.Count == 0)
					return false;

				return caddy1.HardDiskDrives[0].Id == caddy2.HardDiskDrives[0].Id;
			}

			return d1.Address == d2.Address &&
				d1.Port == d2.Port &&
				d1.Type == d2.Type &&
				d1.Id == d2.Id;
		}

		public DeviceDriver GetDeviceDriver(Device device)
		{
			lock (this)
			{
				if (!Contains(device))
					return null;

				foreach (var temporalDevice in _deviceDriversByDevice.Keys)
				{
					if (AreSameDevice(temporalDevice, device))
						return _deviceDriversByDevice[temporalDevice];
				}

				return null;
			}
		}

		public DeviceDriver GetDeviceDriver(string address)
		{
			lock (this)
			{
				foreach (var device in _deviceDriversByDevice.Keys)
				{
					var driver = _deviceDriversByDevice[device];
					if (driver.Device != null && driver.Device.Address == address)
						return driver;
				}

				return null;
			}
		}

		public void Add(Device device, DeviceDriver deviceDriver)
		{
			lock (this)
			{
				if (GetDeviceDriver(device) != null)
					return;

				_deviceDriversByDevice.Add(device, deviceDriver);
			}
		}

		public bool Remove(Device device)
		{
			lock (this)
			{
				if (!Contains(device))
					return false;

				return _deviceDriversByDevice.Remove(device);
			}
		}

		public void Remove(DeviceDriver deviceDriver)
		{
			lock (this)
			{
				if (!_deviceDriversByDevice.ContainsValue(deviceDriver))
					return;

				foreach (var device in _deviceDriversByDevice.Keys)
				{
					// Stops at the first match, because removing from the dictionary and then
					// continuing to enumerate its keys would throw.
					if (object.ReferenceEquals(_deviceDriversByDevice[device], deviceDriver))
					{
						_deviceDriversByDevice.Remove(device);
						break;
					}
				}
			}
		}
	}
}
