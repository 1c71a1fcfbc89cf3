using System;

namespace FenvoBex.Hal.Vendors.GE
{
	/// <summary>
	/// LegacyStateNotification holds all configuration for a GE UltraView DVR notification settings.
	/// All items are nullable to indicate if a field was present or not (not all possible power states contain all fields).
	/// </summary>
    public class LegacyStateNotification
    {
        /// <summary>
        /// Class constructor. Creates an array of notification configs that contain all notification related settings.
        /// </summary>
		public LegacyStateNotification()
		{
			// Sized from the count of NotificationType values and indexed by each value cast to
			// int, so the enum's values must run 0, 1, 2 and so on without gaps; a gap or a value
			// at or past the count throws IndexOutOfRangeException here.
			NotificationConfigs = new NotificationConfig[Enum.GetValues(typeof(LegacyEnums.NotificationType)).Length];
			foreach (LegacyEnums.NotificationType val in Enum.GetValues(typeof(LegacyEnums.NotificationType)))
			{
				// Every slot is filled, so NotificationConfigs never holds a null entry, and each
				// entry records its own type so it can be identified without its index.
				NotificationConfigs[(int)val] = new NotificationConfig();
				NotificationConfigs[(int)val].NotificationType = val;
			}
		}

		/// <summary>
		/// Describes notification settings for a configurable notification type.
		/// </summary>
		public class NotificationConfig
		{
			/// <summary>
			/// Notification Type.
			/// </summary>
			public Nullable<LegacyEnums.NotificationType> NotificationType;
			
			/// <summary>
			/// Indicates whether notifications of this type will be sent via email.
			/// </summary>
			public Nullable<bool> EmailNotificationEnabled;

			/// <summary>
			/// Indicates whether notifications of this type will be sent via TCP/IP.
			/// </summary>
			public Nullable<bool> TcpNotificationEnabled;
		}

		/// <summary>
		/// An array of notification type level settings.
		/// </summary>
		public NotificationConfig[] NotificationConfigs;

		/// <summary>
		/// First email user's name.
		/// </summary>
		public string NetworkEmailUser1Name;

		/// <summary>
		/// First email user's email domain.
		/// </summary>
		public string NetworkEmailUser1Domain;

		/// <summary>
		/// Second email user's name.
		/// </summary>
		public string NetworkEmailUser2Name;

		/// <summary>
		/// Second email user's email domain.
		/// </summary>
		public string NetworkEmailUser2Domain;

		/// <summary>
		/// Third email user's name.
		/// </summary>
		public string NetworkEmailUser3Name;

		/// <summary>
		/// Third email user's email domain.
		/// </summary>
		public string NetworkEmailUser3Domain;

		/// <summary>
		/// Email SMTP server domain.
		/// </summary>
		public string NetworkEmailSmtpServer;
		
		/// <summary>
		/// Port that GE email services are listening on the configured SMTP server.
		/// </summary>
		public Nullable<int> NetworkEmailSmtpPort;

		/// <summary>
		/// IP address of the primary server GE TCP/IP notifications will be sent to.
		/// </summary>
		public string NetworkAlarmPrimaryServerIpAddress;
		
		/// <summary>
		/// IP address of the secondary server GE TCP/IP notifications will sent to.
		/// </summary>
		public string NetworkAlarmSecondaryServerIpAddress;
		
		/// <summary>
		/// Port that the server component of GE alarm service is running on.
		/// </summary>
		public Nullable<int> NetworkAlarmPort;
		
		/// <summary>
		/// Number of minutes to wait between alarms over TCP.
		/// </summary>
		public Nullable<int> NetworkAlarmMinutesDelay;
    }
}
