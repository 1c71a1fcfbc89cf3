using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision.IsApi
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeviceCap
    {
        #region Private Members

        private string voicetalkNumsField;

        private string isSupportSnapshotField;

        private string isSupportHotSpareField;

        private string isSupportPTZLinkField;

        private string poENumsField;

        private DeviceCapSysCap[] sysCapField;

        private DeviceCapSecurityCap[] securityCapField;

        private DeviceCapEventCap[] eventCapField;

        private DeviceCapRacmCap[] racmCapField;

        private DeviceCapPTZCtrlCap[] pTZCtrlCapField;

        private DeviceCapSmartCap[] smartCapField;

        private string versionField;

        #endregion


        /// <remarks/>
        public string voicetalkNums
        {
            get
            {
                return this.voicetalkNumsField;
            }
            set
            {
                this.voicetalkNumsField = value;
            }
        }

        /// <remarks/>
        public string isSupportSnapshot
        {
            get
            {
                return this.isSupportSnapshotField;
            }
            set
            {
                this.isSupportSnapshotField = value;
            }
        }

        /// <remarks/>
        public string isSupportHotSpare
        {
            get
            {
                return this.isSupportHotSpareField;
            }
            set
            {
                this.isSupportHotSpareField = value;
            }
        }

        /// <remarks/>
        public string isSupportPTZLink
        {
            get
            {
                return this.isSupportPTZLinkField;
            }
            set
            {
                this.isSupportPTZLinkField = value;
            }
        }

        /// <remarks/>
        public string PoENums
        {
            get
            {
                return this.poENumsField;
            }
            set
            {
                this.poENumsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SysCap")]
        public DeviceCapSysCap[] SysCap
        {
            get
            {
                return this.sysCapField;
            }
            set
            {
                this.sysCapField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecurityCap")]
        public DeviceCapSecurityCap[] SecurityCap
        {
            get
            {
                return this.securityCapField;
            }
            set
            {
                this.securityCapField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EventCap")]
        public DeviceCapEventCap[] EventCap
        {
            get
            {
                return this.eventCapField;
            }
            set
            {
                this.eventCapField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RacmCap")]
        public DeviceCapRacmCap[] RacmCap
        {
            get
            {
                return this.racmCapField;
            }
            set
            {
                this.racmCapField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PTZCtrlCap")]
        public DeviceCapPTZCtrlCap[] PTZCtrlCap
        {
            get
            {
                return this.pTZCtrlCapField;
            }
            set
            {
                this.pTZCtrlCapField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SmartCap")]
        public DeviceCapSmartCap[] SmartCap
        {
            get
            {
                return this.smartCapField;
            }
            set
            {
                this.smartCapField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
    }

    /// <summary>
    /// Capability groups of the ISAPI System/capabilities answer. Nothing reads their content, so they hold no members.
    /// </summary>
    [System.SerializableAttribute()]
    public class DeviceCapSysCap
    {
    }

    [System.SerializableAttribute()]
    public class DeviceCapSecurityCap
    {
    }

    [System.SerializableAttribute()]
    public class DeviceCapEventCap
    {
    }

    [System.SerializableAttribute()]
    public class DeviceCapRacmCap
    {
    }

    [System.SerializableAttribute()]
    public class DeviceCapPTZCtrlCap
    {
    }

    [System.SerializableAttribute()]
    public class DeviceCapSmartCap
    {
    }
}
