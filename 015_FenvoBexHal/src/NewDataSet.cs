[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class NewDataSet {
    
    private object[] itemsField;
    
    [System.Xml.Serialization.XmlElementAttribute("NTSC", typeof(NTSC))]
    [System.Xml.Serialization.XmlElementAttribute("PAL", typeof(PAL))]
    [System.Xml.Serialization.XmlElementAttribute("AreaY", typeof(AreaY))]
    [System.Xml.Serialization.XmlElementAttribute("AreaX", typeof(AreaX))]
    [System.Xml.Serialization.XmlElementAttribute("VideoPicAbility", typeof(VideoPicAbility))]
    [System.Xml.Serialization.XmlElementAttribute("alarmHandleType", typeof(alarmHandleType))]
    [System.Xml.Serialization.XmlElementAttribute("id", typeof(id), IsNullable=true)]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}
