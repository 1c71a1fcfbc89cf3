using System.Linq;
using InstallationWizard.Interfaces;
using CommonUtilities.Data;
using CommonUtilities.AcsWebservices;

namespace InstallationWizard.Data
{
    /// <summary>
    /// The intent here was to provide to provide status information which targets    
    /// the android device version: Secure Panel (i.e. SP14, SP16)
    /// </summary>
    public class SP14Status : IDeviceStatus, ISP14
    {
        private string _kernelRevision;
        private string _applicationRevision;
        private string _model;
        /// <summary>
        /// Holds the default DEVICE_TYPE value until SetDeviceType is called.
        /// </summary>
        private HardwareNode.DEVICE_TYPE _deviceType;
        /// <summary>
        /// Null until SetHardwareStatus is called, and IsOnline dereferences it.
        /// </summary>
        private HardwareStatus _hardwareStatus;
        private int _serialNumber;

        public string ApplicationRevision
        {
            get { return _applicationRevision; }
            set { _applicationRevision = value; }
        }

        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }

        public string KernelRevision
        {
            get { return _kernelRevision; }
            set { _kernelRevision = value; }
        }

        /// <summary>
        /// Returns the type of device from the HW Node object that we get from the ACSWebservices hardwarenode method.
        /// The SOAP version returns DEV_TYPE, rest does not seem to have it that's why i made this method
        /// </summary>
        /// <returns></returns>
        public CommonUtilities.Data.HardwareNode.DEVICE_TYPE GetDeviceType()
        {
            return _deviceType;
        }

        /// <summary>
        /// Sets the type of device from the HW Node object that we get from the ACSWebservices hardwarenode method.
        /// The SOAP version returns DEV_TYPE, rest does not seem to have it that's why i made this method
        /// </summary>
        /// <param name="deviceType"></param>
        public void SetDeviceType(CommonUtilities.Data.HardwareNode.DEVICE_TYPE deviceType)
        {
            _deviceType = deviceType;
        }

        /// <summary>
        /// Returns the HealthStatus of the unit...Health status is a snapshot about controller level heart beat information. 
        /// Provides good information about what is going on with the device at any given time..
        /// </summary>
        /// <returns></returns>
        public CommonUtilities.AcsWebservices.HardwareStatus GetHardwareStatus()
        {
            return _hardwareStatus;
        }

        /// <summary>
        /// Sets the HealthStatus of the unit
        /// </summary>
        /// <param name="hardwareStatus"></param>
        public void SetHardwareStatus(CommonUtilities.AcsWebservices.HardwareStatus hardwareStatus)
        {
            _hardwareStatus = hardwareStatus;
        }

        /// <summary>
        /// Serial Number of the HW..
        /// </summary>
        public int SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        /// <summary>
        /// Determines if the panel is online from the health status objects
        /// </summary>
        /// <returns></returns>
        public bool IsOnline()
        {
            bool retVal = false;
            // Throws if the hardware status or its statusArray was never set. Every entry is
            // scanned, so the last entry with type 9 decides the result. A value of 1 means online
            // and anything else means offline. With no type 9 entry the panel is reported offline.
            foreach (Status s in _hardwareStatus.statusArray)
            {
                if (s.type == Constants.DEVICEONLINESTATUS)
                {
                    retVal = (s.value == 1 ? true : false);
                }
            }
            return retVal;
        }
    }
}
