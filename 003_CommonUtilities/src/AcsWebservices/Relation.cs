namespace CommonUtilities.AcsWebservices {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ns1.xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    public enum Relation {
        
        /// <remarks/>
        LESS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LESS-EQUAL")]
        LESSEQUAL,
        
        /// <remarks/>
        EQUAL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NOT-EQUAL")]
        NOTEQUAL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GREATER-EQUAL")]
        GREATEREQUAL,
        
        /// <remarks/>
        GREATER,
    }
}
