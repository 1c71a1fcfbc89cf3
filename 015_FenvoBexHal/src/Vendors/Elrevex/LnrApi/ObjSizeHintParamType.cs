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
    public class ObjSizeHintParamType : SaParameterType {
        
        private int minObjAreaField;
        
        private int maxObjAreaField;
        
        /// <remarks/>
        [XmlAttribute()]
        public int minObjArea {
            get {
                return this.minObjAreaField;
            }
            set {
                this.minObjAreaField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public int maxObjArea {
            get {
                return this.maxObjAreaField;
            }
            set {
                this.maxObjAreaField = value;
            }
        }
    }
}
