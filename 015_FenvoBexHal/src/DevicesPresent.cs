/*
 * Tracks which devices are present, each paired with the local time it was last seen.
 * GetDevicesFound takes a polled list, refreshes the time of each device already tracked, and adds
 * and returns the rest. RemoveDevicesNotPresent drops the listed devices. A device counts as
 * tracked when it is the same key; for a hard drive caddy, when a tracked caddy's first drive has
 * the same Id; otherwise, when a tracked device has the same serial number, ignoring case.
 */
using System.Collections.Generic;
using System.Linq;

namespace FenvoBex.Hal
{
    public class DevicesPresent
    {
        /// <summary>
        /// Keys are devices; values are the local time each was first added or last refreshed.
        /// </summary>
        private Dictionary<Device, System.DateTime> _devicesPresent = new Dictionary<Device, System.DateTime>();

        /// <summary>
        /// Guards _devicesPresent for the adds, removals and timestamp writes below.
        /// </summary>
        private object _lockObject = new object();

        public Dictionary<Device, System.DateTime> All
        {
            get
            {
                lock (_lockObject)
                {
                    // Returns a copy, so the lookup methods can loop over it while the live
                    // dictionary changes.
                    return new Dictionary<Device, System.DateTime>(_devicesPresent);
                }
            }
        }

        /// <summary>
        /// Empties the tracked set and swaps in a fresh dictionary.
        /// </summary>
        public void Clear()
        {
            _devicesPresent.Clear();
            _devicesPresent = new Dictionary<Device, System.DateTime>();
        }

        private void Add(Device device)
        {
            lock (_lockObject)
            {
                //check if new record exists already, do not add again
                if (_devicesPresent.ContainsKey(device))
                {
                    return;
                }
                //check if the record already exists in list
                if (device is HardDriveCaddy)
                {
                    // A caddy with no drives is never added, since caddies are matched through
                    // their first drive's Id.
                    if (((HardDriveCaddy) device).HardDiskDrives.Count <= 0)
                    {
                        return;
                    }
                    // A caddy holding the same first drive Id counts as already present. For
                    // example, a new caddy object whose HardDiskDrives[0].Id is 7 is skipped when
                    // a tracked caddy also reports 7.
                    if (FindHardDriveDevicesAlreadyPresentById(((HardDriveCaddy) device).HardDiskDrives[0].Id) != null)
                    {
                        return;
                    }
                }
                else
                {
                    // Devices that are not caddies are matched by serial number.
                    if (device != null && FindDeviceAlreadyPresent(device) != null)
                    {
                        return;
                    }
                }

                // Stamps the time the device was first seen.
                _devicesPresent.Add(device, System.DateTime.Now);
            }
        }

        private void Remove(Device device)
        {
            lock (_lockObject)
            {
                //check if the record exists in list if hdc, or device if not hdc
                if (device is HardDriveCaddy)
                {
                    if (((HardDriveCaddy) device).HardDiskDrives.Count <= 0)
                    {
                        return;
                    }
                    // Returns early only when neither the exact key nor a caddy with the same
                    // first drive Id is tracked.
                    if (!_devicesPresent.ContainsKey(device) &&
                        FindHardDriveDevicesAlreadyPresentById(((HardDriveCaddy) device).HardDiskDrives[0].Id) ==
                        null)
                    {
                        return;
                    }
                }
                else
                {
                    if (device != null && !_devicesPresent.ContainsKey(device) &&
                        FindDeviceAlreadyPresent(device) == null)
                    {
                        return;
                    }
                }

                //remove record
                _devicesPresent.Remove(device);
            }
        }

        /// <summary>
        /// Returns only devices not yet tracked in any form. Each matched device has its time
        /// refreshed on the tracked key, not on the incoming object.
        /// </summary>
        public List<Device> GetDevicesFound(List<Device> driverDevicesPresent)
        {
            List<Device> newDevices = new List<Device>();

            foreach (Device device in driverDevicesPresent)
            {
                if (_devicesPresent.ContainsKey(device))
                {
                    lock (_lockObject)
                    {
                        _devicesPresent[device] = System.DateTime.Now;
                    }
                    continue;
                }

                if (device is HardDriveCaddy)
                {
                    HardDriveCaddy driverHdc = (HardDriveCaddy) device;
                    // Because this reads HardDiskDrives[0], a caddy reaching this point must hold
                    // at least one drive.
                    HardDriveCaddy presentHdc =
                        FindHardDriveDevicesAlreadyPresentById(driverHdc.HardDiskDrives[0].Id);
                    if (presentHdc != null)
                    {
                        lock (_lockObject)
                        {
                            _devicesPresent[presentHdc] = System.DateTime.Now;
                        }
                        continue;
                    }
                }
                else
                {
                    if (FindDeviceAlreadyPresent(device) != null)
                    {
                        lock (_lockObject)
                        {
                            // Refreshes the tracked device found by serial number, keeping the
                            // existing key object.
                            _devicesPresent[FindDeviceAlreadyPresent(device)] = System.DateTime.Now;
                        }
                        continue;
                    }
                }

                // Add repeats the duplicate checks under the lock before inserting.
                Add(device);
                newDevices.Add(device);
            }

            return newDevices;
        }

        /// <summary>
        /// Each listed device goes through Remove, which returns early for devices it cannot match.
        /// </summary>
        public void RemoveDevicesNotPresent(List<Device> driverDevicesNotPresent)
        {
            foreach (Device device in driverDevicesNotPresent)
            {
                Remove(device);
            }
        }

        private Device FindDeviceAlreadyPresent(Device device)
        {
            return FindDeviceAlreadyPresentByDeviceSerialNumber(device);
        }

        private Device FindDeviceAlreadyPresentByDeviceSerialNumber(Device device)
        {
            foreach (Device alreadyPresentDevice in All.Keys)
            {
                // The true argument makes the comparison ignore case, so "ab12" matches "AB12".
                if (string.Compare(alreadyPresentDevice.SerialNumber, device.SerialNumber, true) == 0)
                {
                    return alreadyPresentDevice;
                }
            }
            return null;
        }

        private HardDriveCaddy FindHardDriveDevicesAlreadyPresentById(int id)
        {
            // Loops over the All copy, not the live dictionary.
            foreach (Device alreadyPresentDevice in All.Keys)
            {
                if (alreadyPresentDevice is HardDriveCaddy)
                {
                    // Tracked caddies are compared only by their first drive.
                    if (((HardDriveCaddy) alreadyPresentDevice).HardDiskDrives[0].Id == id)
                    {
                        return alreadyPresentDevice as HardDriveCaddy;
                    }
                }
            }
            return null;
        }
    }
}
