/*
 * Holds one notification as a mutable data object. It carries its NotificationType, the device
 * address and MAC address it came from, the camera numbers and input and output ports it concerns,
 * a message, and a free tag. Every member is a plain get/set property over a field, with no checks
 * on the values.
 */
using System;
using System.Collections.Generic;

namespace FenvoBex.Hal
{
    public class Notification
    {
        #region Variables

        /// <summary>
        /// Both times default to the local time at construction, so an object whose Timestamp is
        /// never set carries the moment it was built rather than DateTime.MinValue.
        /// </summary>
        private DateTime _timestamp = DateTime.Now;
        private DateTime _timeOfArrival = DateTime.Now;
        private NotificationType _type;
        private string _deviceAddress;
        /// <summary>
        /// The three lists start empty rather than null, so callers can add to them at once. Their
        /// setters accept any list, null included.
        /// </summary>
        private List<int> _cameraNumbers = new List<int>();
        private List<int> _portInputs = new List<int>();
        private List<int> _portOutputs = new List<int>();
        private string _message;
        /// <summary>
        /// MacAddress starts as an empty string, while DeviceAddress and Message start as null.
        /// </summary>
        private string _macAddress = string.Empty;
        private object _tag;

        #endregion // Variables

        #region Constructors

        /// <summary>
        /// Only the type is required. Every other field keeps its default until a setter is called.
        /// </summary>
        public Notification(NotificationType type)
        {
            _type = type;
        }

        #endregion // Constructors

        #region Properties

        public DateTime Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        public DateTime TimeOfArrival
        {
            get { return _timeOfArrival; }
            set { _timeOfArrival = value; }
        }

        public NotificationType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string DeviceAddress
        {
            get { return _deviceAddress; }
            set { _deviceAddress = value; }
        }

        public List<int> CameraNumbers
        {
            get { return _cameraNumbers; }
            set { _cameraNumbers = value; }
        }

        public List<int> PortInputs
        {
            get { return _portInputs; }
            set { _portInputs = value; }
        }

        public List<int> PortOutputs
        {
            get { return _portOutputs; }
            set { _portOutputs = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public string MacAddress
        {
            get { return _macAddress; }
            set { _macAddress = value; }
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        #endregion // Properties
    }
}
