namespace FenvoBex.Hal.Vendors.Elrevex.LnrApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    
    
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    public class ObjShapeParamType : SaParameterType {
        
        private float eccentricityField;
        
        private bool eccentricityFieldSpecified;
        
        private float orientationField;
        
        private bool orientationFieldSpecified;
        
        private float objectSizeField;
        
        private bool objectSizeFieldSpecified;
        
        private float minObjSizeField;
        
        private bool minObjSizeFieldSpecified;
        
        private float maxObjSizeField;
        
        private bool maxObjSizeFieldSpecified;
        
        private float minAllowedObjSizeField;
        
        private bool minAllowedObjSizeFieldSpecified;
        
        private float maxAllowedObjSizeField;
        
        private bool maxAllowedObjSizeFieldSpecified;
        
        private float uiEccentricityField;
        
        private bool uiEccentricityFieldSpecified;
        
        private float uiOrientationField;
        
        private bool uiOrientationFieldSpecified;
        
        private int uiMinObjSizeField;
        
        private bool uiMinObjSizeFieldSpecified;
        
        private int uiMaxObjSizeField;
        
        private bool uiMaxObjSizeFieldSpecified;
        
        private int uiCenterXField;
        
        private bool uiCenterXFieldSpecified;
        
        private int uiCenterYField;
        
        private bool uiCenterYFieldSpecified;
        
        private bool showSizeField;
        
        private bool showSizeFieldSpecified;
        
        private bool showEccentricityField;
        
        private bool showEccentricityFieldSpecified;
        
        private bool showOrientationField;
        
        private bool showOrientationFieldSpecified;
        
        /// <remarks/>
        [XmlAttribute()]
        public float Eccentricity {
            get {
                return this.eccentricityField;
            }
            set {
                this.eccentricityField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool EccentricitySpecified {
            get {
                return this.eccentricityFieldSpecified;
            }
            set {
                this.eccentricityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float Orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool OrientationSpecified {
            get {
                return this.orientationFieldSpecified;
            }
            set {
                this.orientationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float ObjectSize {
            get {
                return this.objectSizeField;
            }
            set {
                this.objectSizeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool ObjectSizeSpecified {
            get {
                return this.objectSizeFieldSpecified;
            }
            set {
                this.objectSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float MinObjSize {
            get {
                return this.minObjSizeField;
            }
            set {
                this.minObjSizeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool MinObjSizeSpecified {
            get {
                return this.minObjSizeFieldSpecified;
            }
            set {
                this.minObjSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float MaxObjSize {
            get {
                return this.maxObjSizeField;
            }
            set {
                this.maxObjSizeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool MaxObjSizeSpecified {
            get {
                return this.maxObjSizeFieldSpecified;
            }
            set {
                this.maxObjSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float minAllowedObjSize {
            get {
                return this.minAllowedObjSizeField;
            }
            set {
                this.minAllowedObjSizeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool minAllowedObjSizeSpecified {
            get {
                return this.minAllowedObjSizeFieldSpecified;
            }
            set {
                this.minAllowedObjSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float maxAllowedObjSize {
            get {
                return this.maxAllowedObjSizeField;
            }
            set {
                this.maxAllowedObjSizeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool maxAllowedObjSizeSpecified {
            get {
                return this.maxAllowedObjSizeFieldSpecified;
            }
            set {
                this.maxAllowedObjSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float uiEccentricity {
            get {
                return this.uiEccentricityField;
            }
            set {
                this.uiEccentricityField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool uiEccentricitySpecified {
            get {
                return this.uiEccentricityFieldSpecified;
            }
            set {
                this.uiEccentricityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float uiOrientation {
            get {
                return this.uiOrientationField;
            }
            set {
                this.uiOrientationField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool uiOrientationSpecified {
            get {
                return this.uiOrientationFieldSpecified;
            }
            set {
                this.uiOrientationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public int uiMinObjSize {
            get {
                return this.uiMinObjSizeField;
            }
            set {
                this.uiMinObjSizeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool uiMinObjSizeSpecified {
            get {
                return this.uiMinObjSizeFieldSpecified;
            }
            set {
                this.uiMinObjSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public int uiMaxObjSize {
            get {
                return this.uiMaxObjSizeField;
            }
            set {
                this.uiMaxObjSizeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool uiMaxObjSizeSpecified {
            get {
                return this.uiMaxObjSizeFieldSpecified;
            }
            set {
                this.uiMaxObjSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public int uiCenterX {
            get {
                return this.uiCenterXField;
            }
            set {
                this.uiCenterXField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool uiCenterXSpecified {
            get {
                return this.uiCenterXFieldSpecified;
            }
            set {
                this.uiCenterXFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public int uiCenterY {
            get {
                return this.uiCenterYField;
            }
            set {
                this.uiCenterYField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool uiCenterYSpecified {
            get {
                return this.uiCenterYFieldSpecified;
            }
            set {
                this.uiCenterYFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public bool showSize {
            get {
                return this.showSizeField;
            }
            set {
                this.showSizeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool showSizeSpecified {
            get {
                return this.showSizeFieldSpecified;
            }
            set {
                this.showSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public bool showEccentricity {
            get {
                return this.showEccentricityField;
            }
            set {
                this.showEccentricityField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool showEccentricitySpecified {
            get {
                return this.showEccentricityFieldSpecified;
            }
            set {
                this.showEccentricityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public bool showOrientation {
            get {
                return this.showOrientationField;
            }
            set {
                this.showOrientationField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool showOrientationSpecified {
            get {
                return this.showOrientationFieldSpecified;
            }
            set {
                this.showOrientationFieldSpecified = value;
            }
        }
    }
}
