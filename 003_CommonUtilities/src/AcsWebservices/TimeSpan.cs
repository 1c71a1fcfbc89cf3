namespace CommonUtilities.AcsWebservices {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ns1.xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    public enum TimeSpan {
        
        /// <remarks/>
        TmsNone,
        
        /// <remarks/>
        Tms01s,
        
        /// <remarks/>
        Tms02s,
        
        /// <remarks/>
        Tms03s,
        
        /// <remarks/>
        Tms05s,
        
        /// <remarks/>
        Tms10s,
        
        /// <remarks/>
        Tms15s,
        
        /// <remarks/>
        Tms20s,
        
        /// <remarks/>
        Tms30s,
        
        /// <remarks/>
        Tms45s,
        
        /// <remarks/>
        Tms60s,
        
        /// <remarks/>
        Tms90s,
        
        /// <remarks/>
        Tms02m,
        
        /// <remarks/>
        Tms03m,
        
        /// <remarks/>
        Tms05m,
        
        /// <remarks/>
        Tms10m,
        
        /// <remarks/>
        Tms15m,
        
        /// <remarks/>
        Tms20m,
        
        /// <remarks/>
        Tms30m,
        
        /// <remarks/>
        Tms45m,
        
        /// <remarks/>
        Tms60m,
        
        /// <remarks/>
        Tms90m,
        
        /// <remarks/>
        Tms02h,
        
        /// <remarks/>
        Tms04h,
        
        /// <remarks/>
        Tms06h,
        
        /// <remarks/>
        Tms08h,
        
        /// <remarks/>
        Tms10h,
        
        /// <remarks/>
        Tms12h,
        
        /// <remarks/>
        Tms16h,
        
        /// <remarks/>
        Tms20h,
        
        /// <remarks/>
        Tms01d,
        
        /// <remarks/>
        Tms07d,
    }
}
