namespace CommonUtilities.AcsWebservices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ns1.xsd")]
    public enum CommandScope {
        
        CmdID,
        
        CmdAll,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ns1.xsd")]
    public enum CommandType {
        
        CmdUndefined,
        
        CmdSystemResetApb,
        
        CmdAreaResetApb,
        
        CmdAreaUnlock,
        
        CmdAreaLock,
        
        CmdAreaAuxOn,
        
        CmdAreaAuxOff,
        
        CmdAreaBuzzerOn,
        
        CmdAreaBuzzerOff,
        
        CmdAreaFirstCardUnlock,
        
        CmdAreaCardPinR1,
        
        CmdAreaCardPinR2,
        
        CmdAreaCardPinRB,
        
        CmdAreaCardOnlyR1,
        
        CmdAreaCardOnlyR2,
        
        CmdAreaCardOnlyRB,
        
        CmdAreaLockout,
        
        CmdAreaReinstate,
        
        CmdAreaCardOrPinR1,
        
        CmdAreaCardOrPinR2,
        
        CmdAreaCardOrPinRB,
        
        CmdAreaPinOnlyR1,
        
        CmdAreaPinOnlyR2,
        
        CmdAreaPinOnlyRB,
        
        CmdOutputOn,
        
        CmdOutputOff,
        
        CmdOutputPulseOn,
        
        CmdOutputPulseOff,
        
        CmdDoorUnlock,
        
        CmdDoorLock,
        
        CmdDoorOpen,
        
        CmdDoorOpenEx,
        
        CmdDoorFirstCardUnlock,
        
        CmdDoorAuxOn,
        
        CmdDoorAuxOff,
        
        CmdDoorBuzzerOn,
        
        CmdDoorBuzzerOff,
        
        CmdDoorCardPinR1,
        
        CmdDoorCardPinR2,
        
        CmdDoorCardPinRB,
        
        CmdDoorCardOnlyR1,
        
        CmdDoorCardOnlyR2,
        
        CmdDoorCardOnlyRB,
        
        CmdDoorLockout,
        
        CmdDoorReinstate,
        
        CmdDoorCardOrPinR1,
        
        CmdDoorCardOrPinR2,
        
        CmdDoorCardOrPinRB,
        
        CmdDoorPinOnlyR1,
        
        CmdDoorPinOnlyR2,
        
        CmdDoorPinOnlyRB,
        
        CmdEmailSend,
    }
}
