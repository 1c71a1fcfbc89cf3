/*
 * Holds EverFocus e-mail settings (SMTP server and port, login, sender, up to three recipients,
 * subject, and the authentication and SSL flags) as nullable fields, and compares two instances
 * value by value.
 */
namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>Everfocus-specific state serialized tto/from state schema XML, without wrapper.</summary>
    public class StateDeviceNetworkEmail
    {
        public string SmtpServer;           // "SMTP"
        public int? SmtpPort;               // "PORT"
        public string Username;             // "ID"
        public string Password;             // "PW"
        public bool? UsePassword;           // "PWENABLE"
        /// <summary>
        /// This field maps to OVERLAY_NAME, and its sample value is a display name, so it may hold
        /// a name rather than an address.
        /// </summary>
        public string EmailOfSender;        // "OVERLAY_NAME", e.g. "Everfocus DVR"
        public string EmailOfRecipient1;    // "TO_EMAIL_1"
        public string EmailOfRecipient2;    // "TO_EMAIL_2"
        public string EmailOfRecipient3;    // "TO_EMAIL_3"
        public string EmailSubject;         // "SUBJECT"    
        public bool? Authenticate;
        public bool? UseSsl;

        /// <summary>
        /// Only an instance of exactly this type can match, so a subclass instance returns false
        /// even when all fields agree.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Check for the special cases.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            var right = obj as StateDeviceNetworkEmail;
            if (right == null)
            {
                return false;
            }

            // String fields compare ordinally and case-sensitively, so "Mail.host" and "mail.host"
            // differ. A null SmtpPort matches only another null, never 25.
            return (SmtpServer == right.SmtpServer)
                && (SmtpPort == right.SmtpPort)
                && (Username == right.Username)
                && (Password == right.Password)
                && (UsePassword == right.UsePassword)
                && (EmailOfSender == right.EmailOfSender)
                && (EmailOfRecipient1 == right.EmailOfRecipient1)
                && (EmailOfRecipient2 == right.EmailOfRecipient2)
                && (EmailOfRecipient3 == right.EmailOfRecipient3)
                && (EmailSubject == right.EmailSubject)
                && (Authenticate == right.Authenticate)
                && (UseSsl == right.UseSsl);
        }

        // Note: Overriding Equal() requires overriding GetHashCode().
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
