using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
	/// <summary>
	/// Accelerometer alarm event properties.
	/// </summary>
	[XmlRoot(ElementName = "ACCEL_INFO", IsNullable = false)]
	public class AlarmAccelerometerDeserializedFromXml
	{
		/// <summary>
		/// "Rabbit Start" accelerometer alarm.
		/// </summary>
		/// <remarks>
		/// Sent when the vehicle accelerates at an aggressive rate.
		/// </remarks>
		[XmlElement(ElementName = "EVENT01")]
		public AlarmAccelerometerEvent RabbitStart;

		/// <summary>
		/// "Swerve" accelerometer alarm.
		/// </summary>
		/// <remarks>
		/// Sent when the vehicle swerves violently.
		/// </remarks>
		[XmlElement(ElementName = "EVENT02")]
		public AlarmAccelerometerEvent Swerve;

		/// <summary>
		/// "Hard Turn" accelerometer alarm.
		/// </summary>
		/// <remarks>
		/// Sent when the vehicle makes a hard turn.
		/// </remarks>
		[XmlElement(ElementName = "EVENT03")]
		public AlarmAccelerometerEvent HardTurn;
	}

	/// <summary>
	/// An accelerometer alarm event.
	/// </summary>
	public class AlarmAccelerometerEvent
	{
		/// <summary>
		/// Whether or not the event should be triggered.
		/// </summary>
		[XmlIgnore]
		public bool? EventTrigger;

		/// <summary>
		/// Whether or not the fault LED should be blinked when this alarm is triggered.
		/// </summary>
		[XmlIgnore]
		public bool? FaultLed;

		/// <summary>
		/// <see cref="EventTrigger"/> represented as <see cref="int"/>.
		/// </summary>
		[XmlElement(ElementName = "ENABLE")]
		public int? EventTriggerAsInteger
		{
			// Reads back null when EventTrigger is unset, so the ENABLE element is left out of the
			// output instead of being written as 0.
			get
			{
				if(EventTrigger == null)
					return null;

				return (bool)EventTrigger ? 1 : 0;
			}
			// Only a value of exactly 1 maps to true; 0, 2 or any other number all read as false.
			set
			{
				// value.Value throws when the setter is given null, so a null here is not treated
				// as "leave unchanged".
				EventTrigger = value.Value == 1 ? true : false;
			}
		}

		/// <summary>
		/// <see cref="FaultLed"/> represented as <see cref="int"/>.
		/// </summary>
		[XmlElement(ElementName = "SYSLED")]
		public int? FaultLedAsInteger
		{
			get
			{
				if(FaultLed == null)
					return null;

				return (bool)FaultLed ? 1 : 0;
			}
			set
			{
				// Same rule as ENABLE: only 1 counts as true, and a null value throws instead of
				// clearing FaultLed.
				FaultLed = value.Value == 1 ? true : false;
			}
		}
	}
}
