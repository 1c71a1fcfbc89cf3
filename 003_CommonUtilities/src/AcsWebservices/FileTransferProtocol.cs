namespace CommonUtilities.AcsWebservices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ns1.xsd")]
    public enum FileTransferProtocol {
        
        None,
        
        FTP,
        
        FTPS,
        
        [System.Xml.Serialization.XmlEnumAttribute("SMB-CIFS")]
        SMBCIFS,
    }
}
