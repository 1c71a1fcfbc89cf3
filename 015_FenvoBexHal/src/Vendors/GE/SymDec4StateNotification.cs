/*
 * Holds notification and e-mail server settings, with one NotificationConfig per NotificationType
 * value kept in NotificationConfigs. The constructor tags each entry with its type, so a type's
 * settings are found by casting it to int and indexing.
 */
using System;
namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDec4StateNotification
    {
        public NotificationConfig[] NotificationConfigs;

        public String NetworkEmailUser1Name;

        public String NetworkEmailUser1Domain;

        public String NetworkEmailUser2Name;

        public String NetworkEmailUser2Domain;

        public String NetworkEmailUser3Name;

        public String NetworkEmailUser3Domain;

        public String NetworkEmailSmtpServer;

        public Int32? NetworkEmailSmtpPort;

        public SymDec4StateNotification()
        {
            // Casting to int as an index needs the enum values to run from 0 to n-1 without gaps.
            // For values 0, 1 and 2 the length is 3, while a value of 5 would throw
            // IndexOutOfRangeException.
            this.NotificationConfigs = new NotificationConfig[Enum.GetValues(typeof(SymDec4Enums.NotificationType)).Length];

            foreach (SymDec4Enums.NotificationType notificationType in Enum.GetValues(typeof(SymDec4Enums.NotificationType)))
            {
                this.NotificationConfigs[(int)notificationType] = new NotificationConfig();
                this.NotificationConfigs[(int)notificationType].NotificationType = notificationType;
            }
        }

        public class NotificationConfig
        {
            public SymDec4Enums.NotificationType? NotificationType;

            public Boolean? EmailNotificationEnabled;
        }
    }
}
