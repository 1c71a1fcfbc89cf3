/*
 * Keeps one shared count of connections per DeviceType in a static dictionary, and every read and
 * update holds a lock on the class's Type object. Callers increment when a connection opens and
 * decrement when it closes; a type with no entry reads as zero.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal {
    public class ConnectionsByDeviceType
    {
        #region Attributes
        private static Dictionary<DeviceType, int> _connectionsByDeviceType = new Dictionary<DeviceType, int>();
        #endregion

        #region Public Methods
        public static int ConnectionCount(DeviceType deviceType)
        {
            lock(typeof(ConnectionsByDeviceType)) {
                if (!_connectionsByDeviceType.ContainsKey(deviceType))
                    return 0;

                return _connectionsByDeviceType[deviceType];
            }
        }

        public static void IncrementConnectionCount(DeviceType deviceType)
        {
            lock (typeof(ConnectionsByDeviceType)) {
                // A first increment creates the entry at 0, so the ++ yields 1.
                if (!_connectionsByDeviceType.ContainsKey(deviceType))
                    _connectionsByDeviceType.Add(deviceType, 0);

                _connectionsByDeviceType[deviceType]++;
            }
        }

        public static void DecrementConnectionCount(DeviceType deviceType)
        {
            lock (typeof(ConnectionsByDeviceType)) {
                if (!_connectionsByDeviceType.ContainsKey(deviceType))
                    return;

                // Decrementing an unknown type does nothing, and an entry is removed once it drops
                // below 1, so counts never go negative and only types with live counts stay
                // stored.
                _connectionsByDeviceType[deviceType]--;

                if (_connectionsByDeviceType[deviceType] < 1)
                    _connectionsByDeviceType.Remove(deviceType);
            }
        }
        #endregion
    }
}
