namespace FenvoBex.Hal.Vendors.Elrevex.LnrApi
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class DeviceStatistics
    {
        private string recCapTotalGbField;

        private string recCapLockedField;

        private string recCapEmptyField;

        private string overallCapDaysField;

        private string overallRecRateMbpsField;

        private string lastMinuteCapDaysField;

        private string lastMinuteRecRateMbpsField;

        private string lastHourCapDaysField;

        private string lastHourRecRateMbpsField;

        private string lastDayCapDaysField;

        private string lastDayRecRateMbpsField;

        private string estimatedCapDaysField;

        private string estimatedRecRateMbpsField;

        private string processorTimeField;

        private string networkLoadField;

        private string diskReadTimeField;

        private string diskWriteTimeField;

        private string diskBusyTimeField;

        private string timeField;

        private string chassisField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RecCapTotalGb
        {
            get
            {
                return this.recCapTotalGbField;
            }
            set
            {
                this.recCapTotalGbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RecCapLocked
        {
            get
            {
                return this.recCapLockedField;
            }
            set
            {
                this.recCapLockedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RecCapEmpty
        {
            get
            {
                return this.recCapEmptyField;
            }
            set
            {
                this.recCapEmptyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OverallCapDays
        {
            get
            {
                return this.overallCapDaysField;
            }
            set
            {
                this.overallCapDaysField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OverallRecRateMbps
        {
            get
            {
                return this.overallRecRateMbpsField;
            }
            set
            {
                this.overallRecRateMbpsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LastMinuteCapDays
        {
            get
            {
                return this.lastMinuteCapDaysField;
            }
            set
            {
                this.lastMinuteCapDaysField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LastMinuteRecRateMbps
        {
            get
            {
                return this.lastMinuteRecRateMbpsField;
            }
            set
            {
                this.lastMinuteRecRateMbpsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LastHourCapDays
        {
            get
            {
                return this.lastHourCapDaysField;
            }
            set
            {
                this.lastHourCapDaysField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LastHourRecRateMbps
        {
            get
            {
                return this.lastHourRecRateMbpsField;
            }
            set
            {
                this.lastHourRecRateMbpsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LastDayCapDays
        {
            get
            {
                return this.lastDayCapDaysField;
            }
            set
            {
                this.lastDayCapDaysField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LastDayRecRateMbps
        {
            get
            {
                return this.lastDayRecRateMbpsField;
            }
            set
            {
                this.lastDayRecRateMbpsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EstimatedCapDays
        {
            get
            {
                return this.estimatedCapDaysField;
            }
            set
            {
                this.estimatedCapDaysField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EstimatedRecRateMbps
        {
            get
            {
                return this.estimatedRecRateMbpsField;
            }
            set
            {
                this.estimatedRecRateMbpsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ProcessorTime
        {
            get
            {
                return this.processorTimeField;
            }
            set
            {
                this.processorTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NetworkLoad
        {
            get
            {
                return this.networkLoadField;
            }
            set
            {
                this.networkLoadField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DiskReadTime
        {
            get
            {
                return this.diskReadTimeField;
            }
            set
            {
                this.diskReadTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DiskWriteTime
        {
            get
            {
                return this.diskWriteTimeField;
            }
            set
            {
                this.diskWriteTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DiskBusyTime
        {
            get
            {
                return this.diskBusyTimeField;
            }
            set
            {
                this.diskBusyTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Chassis
        {
            get
            {
                return this.chassisField;
            }
            set
            {
                this.chassisField = value;
            }
        }
    }
}
