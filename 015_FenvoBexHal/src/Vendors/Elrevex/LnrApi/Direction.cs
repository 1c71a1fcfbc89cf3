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
    public class Direction {
        
        private Vector vectorField;
        
        private double toleranceField;
        
        /// <remarks/>
        public Vector Vector {
            get {
                return this.vectorField;
            }
            set {
                this.vectorField = value;
            }
        }
        
        /// <remarks/>
        public double Tolerance {
            get {
                return this.toleranceField;
            }
            set {
                this.toleranceField = value;
            }
        }
    }
}
