namespace CommonUtilities.AcsWebservices {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ns1.xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    public enum QueryType {
        
        /// <remarks/>
        QryUndefined,
        
        /// <remarks/>
        QrySystemTrouble,
        
        /// <remarks/>
        QrySystemBackupBatteryLow,
        
        /// <remarks/>
        QrySystemMemoryBatteryLow,
        
        /// <remarks/>
        QrySystemAcTrouble,
        
        /// <remarks/>
        QrySystemFuseTrouble,
        
        /// <remarks/>
        QrySystemTimeChanged,
        
        /// <remarks/>
        QrySystemDoorsUnlockedCommand,
        
        /// <remarks/>
        QrySystemDoorsLockedOutCommand,
        
        /// <remarks/>
        QryScheduleInWindow,
        
        /// <remarks/>
        QrySchedule15ToWindowStart,
        
        /// <remarks/>
        QrySchedule15ToWindowEnd,
        
        /// <remarks/>
        QryScheduleHolidayInEffect,
        
        /// <remarks/>
        QryAreaDoorsSecure,
        
        /// <remarks/>
        QryAreaDoorUnlocked,
        
        /// <remarks/>
        QryAreaDoorLockedOut,
        
        /// <remarks/>
        QryAreaDoorHeldOpen,
        
        /// <remarks/>
        QryAreaDoorForcedOpen,
        
        /// <remarks/>
        QryAreaDoorTampered,
        
        /// <remarks/>
        QryAreaDoorOpen,
        
        /// <remarks/>
        QryAreaDoorMagSenseTrouble,
        
        /// <remarks/>
        QryInputInactive,
        
        /// <remarks/>
        QryInputActive,
        
        /// <remarks/>
        QryInputTamper,
        
        /// <remarks/>
        QryOutputOn,
        
        /// <remarks/>
        QryOutputOff,
        
        /// <remarks/>
        QryDoorSecure,
        
        /// <remarks/>
        QryDoorUnlocked,
        
        /// <remarks/>
        QryDoorLockedOut,
        
        /// <remarks/>
        QryDoorHeldOpen,
        
        /// <remarks/>
        QryDoorForcedOpen,
        
        /// <remarks/>
        QryDoorTampered,
        
        /// <remarks/>
        QryDoorOpen,
        
        /// <remarks/>
        QryDoorMagSenseTrouble,
        
        /// <remarks/>
        QryModuleCommError,
        
        /// <remarks/>
        QryModuleTampered,
        
        /// <remarks/>
        QryAccessGranted,
        
        /// <remarks/>
        QryAccessGrantedNoEntry,
        
        /// <remarks/>
        QryAccessGrantedEntryMade,
        
        /// <remarks/>
        QryAccessGrantedEntryMadeApb,
        
        /// <remarks/>
        QryAccessGrantedNoEntryApb,
        
        /// <remarks/>
        QryAccessGrantedExitMade,
        
        /// <remarks/>
        QryAccessGrantedExitMadeApb,
        
        /// <remarks/>
        QryAccessGrantedNoExitApb,
        
        /// <remarks/>
        QryAccessDenied,
        
        /// <remarks/>
        QryAccessDeniedUnknown,
        
        /// <remarks/>
        QryAccessDeniedFacilityCode,
        
        /// <remarks/>
        QryAccessDeniedIssueCode,
        
        /// <remarks/>
        QryAccessDeniedPin,
        
        /// <remarks/>
        QryAccessDeniedUnauthorized,
        
        /// <remarks/>
        QryAccessDeniedApb,
        
        /// <remarks/>
        QryAccessDeniedLockout,
        
        /// <remarks/>
        QryAccessDeniedInactive,
        
        /// <remarks/>
        QryCredentialAccessGranted,
        
        /// <remarks/>
        QryCredentialAccessGrantedNoEntry,
        
        /// <remarks/>
        QryCredentialAccessGrantedEntryMade,
        
        /// <remarks/>
        QryCredentialAccessGrantedEntryMadeApb,
        
        /// <remarks/>
        QryCredentialAccessGrantedNoEntryApb,
        
        /// <remarks/>
        QryCredentialAccessGrantedExitMade,
        
        /// <remarks/>
        QryCredentialAccessGrantedExitMadeApb,
        
        /// <remarks/>
        QryCredentialAccessGrantedNoExitApb,
        
        /// <remarks/>
        QryCredentialAccessDenied,
        
        /// <remarks/>
        QryCredentialAccessDeniedPin,
        
        /// <remarks/>
        QryCredentialAccessDeniedUnauthorized,
        
        /// <remarks/>
        QryCredentialAccessDeniedApb,
        
        /// <remarks/>
        QryCredentialAccessDeniedLockout,
        
        /// <remarks/>
        QryCredentialAccessDeniedInactive,
    }
}
