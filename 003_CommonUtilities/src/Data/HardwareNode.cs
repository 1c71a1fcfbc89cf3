using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtilities.Data;

namespace CommonUtilities.Data
{
    /*
     * This class is used to capture the relationship between the devices in the system.
     *  This will be used to keep the relationship between controller, expansion inputs
     *  outputs, and door strikes consistent.  It also provides a means to keep the monitored
     *  points consistent with the Hardware tree.
     */
    public class HardwareNode
    {
        /* Device type constants.
         * These constants must match the device types in the COM/CA SDK DeviceType enumeration.
         * They represent the values for DEVICE_TYPE_xxx defines in CA's InfTypes.h.
         * This means that some constants values may never appear in this UI (ex: DEVICE_TYPE_UNKNOWN).
         */
        private const Int32 DEVICE_TYPE_UNKNOWN = 0;
        /// <summary>
        /// These integer codes are the wire values; the DEVICE_TYPE enum below uses the same
        /// numbers so converting either way keeps them.
        /// </summary>
        private const Int32 DEVICE_TYPE_ACCESSPOINT = 4;
        private const Int32 DEVICE_TYPE_EIO = 29;
        private const Int32 DEVICE_TYPE_READER = 53;
        private const Int32 DEVICE_TYPE_DOOR_CONTROLLER_BUILT_IN = 54;
        private const Int32 DEVICE_TYPE_COMPASSCONTROLLER = 55;
        private const Int32 DEVICE_TYPE_COMPASSDER = 56;
        private const Int32 DEVICE_TYPE_COMPASSDES = 57;
        private const Int32 DEVICE_TYPE_COMPASSDEC = 58;
        private const Int32 DEVICE_TYPE_SP14 = 59;
        private const Int32 DEVICE_TYPE_SP14IOBOARD = 60;
        private const Int32 DEVICE_TYPE_VIDEO = 61;
        private const Int32 DEVICE_TYPE_IPSDC = 73;

        /* Online status.  Set to true until we find otherwise.
         *  Applies to ICC and Hardware. 
         */
      private bool _online = true;


        /*
         * List of hardware node objects that are related to this object.  
         *  For Hardware only.
         */
        private List<HardwareNode> _childHardware;

        /* 
         * Name of the hardware object.
         *  Applies to ICC, Hardware, and Area Monitoring.
         */
        private string _name;

        /*
         * Id.  Normally an Array element value or Database Id value...
         *  Applies to ICC, Event binding, Hardware, or Area Monitoring. 
         */
        private int _id;

        /* 
         * Device Type.
         * Applies to Hardware.
         */
        private DEVICE_TYPE _deviceType;

        /*
         * Device configuration status.
         * Applies to Hardware. We must save and restore the configuration status.
         */
        private DEVICE_CONFIGURATION_STATUS _deviceConfigurationStatus;

        /*
         * Controller Serial Numer.  Register callback message difference.
         * Panels must have a serial number in the register callback messages.
         * Applies to Hardware.
         */
        private int _serialNumber;


        /*
         * Device Configuration Status Enumberation.
         * Applies to Hardware.
         */
        public enum DEVICE_CONFIGURATION_STATUS
        {
            /// <summary>
            /// Values run downward so stored integers 0 to 2 stay as listed; the converter below
            /// follows them.
            /// </summary>
            DEVICE_CONFIGURED = 2,      // Configured IO.
            DEVICE_ADDED = 1,           // Newly discovered IO board.
            DEVICE_REMOVED = 0,         // Missing IO board.  
        }

        // Device type enumeration.
        // Applies to Hardware.
        public enum DEVICE_TYPE
        {
            DEVICE_TYPE_UNKNOWN = 0,
            DEVICE_TYPE_INPUT = 1,
            DEVICE_TYPE_OUTPUT = 2,
            DEVICE_TYPE_ACCESSPOINT = 4,
            DEVICE_TYPE_EIO = 29,
            DEVICE_TYPE_READER = 53,
            DEVICE_TYPE_DOOR_CONTROLLER_BUILT_IN = 54,
            DEVICE_TYPE_COMPASSCONTROLLER = 55,
            DEVICE_TYPE_COMPASSDER = 56,
            DEVICE_TYPE_COMPASSDES = 57,
            DEVICE_TYPE_COMPASSDEC = 58,
            DEVICE_TYPE_SP14 = 59,
            DEVICE_TYPE_SP14IOBOARD = 60,
            DEVICE_TYPE_VIDEO = 61,
            DEVICE_TYPE_IPSDC = 73
        };


        /*
         * Constructor
         */
        public HardwareNode()
        {
            _childHardware = new List<HardwareNode>();
            // New nodes start with the offline icon even though _online starts true.
            _iconName = "Images\\IOControllerOffline.ico";
              _online = true;
        }

        /*
         * Get and set methods.
         */
        public bool Online
        {
            get { return _online; }
            set { _online = value; }
        }

        public List<HardwareNode> GetChildHardware()
        {
            return _childHardware;
        }

        public void AddChildNode(HardwareNode node)
        {
            this._childHardware.Add(node);
        }

        public void RemoveAllChildNodes()
        {
            this._childHardware.Clear();
        }

        public void RemoveChildNode(int index)
        {
            // Throws ArgumentOutOfRangeException for an index outside the child list.
            this._childHardware.RemoveAt(index);
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }


        /*
         * Id.  Normally an Array element value or Database Id value...
         *  Applies to Hardware. 
         */
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }


        /*
         * Device Type.
         *  Applies to Hardware.
         */
        public DEVICE_TYPE DeviceType
        {
            get { return _deviceType; }
        }


        /*
          * Convert from integer device status to enumeration.
          */
        public static DEVICE_CONFIGURATION_STATUS ConvertToDeviceConfigurationStatus(int deviceStatus)
        {
            DEVICE_CONFIGURATION_STATUS status = DEVICE_CONFIGURATION_STATUS.DEVICE_CONFIGURED;
            switch (deviceStatus)
            {
                case 1:
                    status = DEVICE_CONFIGURATION_STATUS.DEVICE_ADDED;
                    break;

                case 0:
                    status = DEVICE_CONFIGURATION_STATUS.DEVICE_REMOVED;
                    break;
            }

            return status;
        }


        /*
         * Convert from device type enumeration to integer.  
         */
        public static Int32 ConvertDeviceTypeToInt(DEVICE_TYPE deviceType)
        {
            Int32 deviceTypeInt = DEVICE_TYPE_UNKNOWN;
                switch (deviceType)
                {
                    case DEVICE_TYPE.DEVICE_TYPE_ACCESSPOINT:
                        deviceTypeInt = DEVICE_TYPE_ACCESSPOINT;
                        break;

                    case DEVICE_TYPE.DEVICE_TYPE_EIO:
                        deviceTypeInt = DEVICE_TYPE_EIO;
                        break;

                    case DEVICE_TYPE.DEVICE_TYPE_READER:
                        deviceTypeInt = DEVICE_TYPE_READER;
                        break;

                    case DEVICE_TYPE.DEVICE_TYPE_DOOR_CONTROLLER_BUILT_IN:
                        deviceTypeInt = DEVICE_TYPE_DOOR_CONTROLLER_BUILT_IN;
                        break;

                    case DEVICE_TYPE.DEVICE_TYPE_COMPASSCONTROLLER:
                        deviceTypeInt = DEVICE_TYPE_COMPASSCONTROLLER;
                        break;

                    case DEVICE_TYPE.DEVICE_TYPE_COMPASSDER:
                        deviceTypeInt = DEVICE_TYPE_COMPASSDER;
                        break;

                    case DEVICE_TYPE.DEVICE_TYPE_COMPASSDES:
                        deviceTypeInt = DEVICE_TYPE_COMPASSDES;
                        break;

                    case DEVICE_TYPE.DEVICE_TYPE_COMPASSDEC:
                        deviceTypeInt = DEVICE_TYPE_COMPASSDEC;
                        break;

                    case DEVICE_TYPE.DEVICE_TYPE_SP14:
                        deviceTypeInt = DEVICE_TYPE_SP14;
                        break;

                    case DEVICE_TYPE.DEVICE_TYPE_SP14IOBOARD:
                        deviceTypeInt = DEVICE_TYPE_SP14IOBOARD;
                        break;

                    case DEVICE_TYPE.DEVICE_TYPE_VIDEO:
                        deviceTypeInt = DEVICE_TYPE_VIDEO;
                        break;

                    case DEVICE_TYPE.DEVICE_TYPE_IPSDC:
                        deviceTypeInt = DEVICE_TYPE_IPSDC;
                        break;
                }

            return deviceTypeInt;
        }

        /*
         * Device configuration.
         */
        public DEVICE_CONFIGURATION_STATUS DeviceConfigurationStatus
        {
            get { return _deviceConfigurationStatus; }
            set { _deviceConfigurationStatus = value; }
        }


        public Int32 SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        /// <summary>
        /// The integer is converted first, so an unrecognised code compares as DEVICE_TYPE_UNKNOWN
        /// and equals that expected value.
        /// </summary>
        public static bool IsEqual(Int32 deviceTypeA, DEVICE_TYPE deviceTypeExpected)
        {
            bool returnCode = false;

            HardwareNode tempHardwareNode = new HardwareNode();
            DEVICE_TYPE deviceType = tempHardwareNode.ConvertDeviceTypeToEnum(deviceTypeA);

            // Result from the hardware is from the communication SDK.
            // EIO is an IO Board.
            if (deviceType == deviceTypeExpected)
            {
                returnCode = true;
            }

            return returnCode;
        }

        /// <summary>
        /// Codes not listed, including 1 and 2 for input and output, become DEVICE_TYPE_UNKNOWN.
        /// </summary>
        private DEVICE_TYPE ConvertDeviceTypeToEnum(Int32 deviceType)
        {
            DEVICE_TYPE convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_UNKNOWN;

            switch (deviceType)
            {
                case DEVICE_TYPE_ACCESSPOINT:
                    convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_ACCESSPOINT;
                    break;

                case DEVICE_TYPE_COMPASSCONTROLLER:
                    convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_COMPASSCONTROLLER;
                    break;

                case DEVICE_TYPE_COMPASSDEC:
                    convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_COMPASSDEC;
                    break;

                case DEVICE_TYPE_COMPASSDER:
                    convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_COMPASSDER;
                    break;

                case DEVICE_TYPE_COMPASSDES:
                    convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_COMPASSDES;
                    break;

                case DEVICE_TYPE_READER:
                    convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_READER;
                    break;

                case DEVICE_TYPE_SP14:
                    convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_SP14;
                    break;

                case DEVICE_TYPE_DOOR_CONTROLLER_BUILT_IN:
                    convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_DOOR_CONTROLLER_BUILT_IN;
                    break;

                case DEVICE_TYPE_SP14IOBOARD:
                    convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_SP14IOBOARD;
                    break;

                case DEVICE_TYPE_VIDEO:
                    convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_VIDEO;
                    break;

                case DEVICE_TYPE_EIO:
                    convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_EIO;
                    break;

                case DEVICE_TYPE_IPSDC:
                    convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_IPSDC;
                    break;

                default:
                    convertedDeviceType = DEVICE_TYPE.DEVICE_TYPE_UNKNOWN;
                    break;
            }

            return convertedDeviceType;
        }


        /// <summary>
        /// This is the only way to set DeviceType; the property has no setter.
        /// </summary>
        public void SetDeviceType(Int32 deviceType)
        {
            this._deviceType = this.ConvertDeviceTypeToEnum(deviceType);
        }

        private string _iconName;
        public string IconName
        {
            get { return _iconName; }
            set { _iconName = value; }
        }

        private string _offlineIconName;
        public string OfflineIconName
        {
            get { return _offlineIconName; }
            set { _offlineIconName = value; }
        }

    }

}
