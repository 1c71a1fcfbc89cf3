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
    public class ObjShapeHintParamType : SaParameterType {
        
        private ObjSizeHintParamType sizeHintField;
        
        private float minEccentricityField;
        
        private float maxEccentricityField;
        
        private float minOrientationField;
        
        private float maxOrientationField;
        
        /// <remarks/>
        public ObjSizeHintParamType SizeHint {
            get {
                return this.sizeHintField;
            }
            set {
                this.sizeHintField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float minEccentricity {
            get {
                return this.minEccentricityField;
            }
            set {
                this.minEccentricityField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float maxEccentricity {
            get {
                return this.maxEccentricityField;
            }
            set {
                this.maxEccentricityField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float minOrientation {
            get {
                return this.minOrientationField;
            }
            set {
                this.minOrientationField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float maxOrientation {
            get {
                return this.maxOrientationField;
            }
            set {
                this.maxOrientationField = value;
            }
        }
    }
}
