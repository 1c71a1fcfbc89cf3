namespace FenvoBex.Hal.Vendors.Elrevex.LnrApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class DoubleParamType : SaParameterType {
        
        private double valueField;
        
        private double minValueField;
        
        private bool minValueFieldSpecified;
        
        private double maxValueField;
        
        private bool maxValueFieldSpecified;
        
        /// <remarks/>
        [XmlAttribute()]
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public double minValue {
            get {
                return this.minValueField;
            }
            set {
                this.minValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool minValueSpecified {
            get {
                return this.minValueFieldSpecified;
            }
            set {
                this.minValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public double maxValue {
            get {
                return this.maxValueField;
            }
            set {
                this.maxValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool maxValueSpecified {
            get {
                return this.maxValueFieldSpecified;
            }
            set {
                this.maxValueFieldSpecified = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class FloatParamType : SaParameterType {
        
        private float valueField;
        
        private float minValueField;
        
        private bool minValueFieldSpecified;
        
        private float maxValueField;
        
        private bool maxValueFieldSpecified;
        
        /// <remarks/>
        [XmlAttribute()]
        public float value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float minValue {
            get {
                return this.minValueField;
            }
            set {
                this.minValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool minValueSpecified {
            get {
                return this.minValueFieldSpecified;
            }
            set {
                this.minValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float maxValue {
            get {
                return this.maxValueField;
            }
            set {
                this.maxValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool maxValueSpecified {
            get {
                return this.maxValueFieldSpecified;
            }
            set {
                this.maxValueFieldSpecified = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class BooleanParamType : SaParameterType {
        
        private bool valueField;
        
        /// <remarks/>
        [XmlAttribute()]
        public bool value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class StringParamType : SaParameterType {
        
        private string valueField;
        
        /// <remarks/>
        [XmlAttribute()]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class IntegerParamType : SaParameterType {
        
        private int valueField;
        
        private int minValueField;
        
        private bool minValueFieldSpecified;
        
        private int maxValueField;
        
        private bool maxValueFieldSpecified;
        
        /// <remarks/>
        [XmlAttribute()]
        public int value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public int minValue {
            get {
                return this.minValueField;
            }
            set {
                this.minValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool minValueSpecified {
            get {
                return this.minValueFieldSpecified;
            }
            set {
                this.minValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public int maxValue {
            get {
                return this.maxValueField;
            }
            set {
                this.maxValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool maxValueSpecified {
            get {
                return this.maxValueFieldSpecified;
            }
            set {
                this.maxValueFieldSpecified = value;
            }
        }
    }
}
