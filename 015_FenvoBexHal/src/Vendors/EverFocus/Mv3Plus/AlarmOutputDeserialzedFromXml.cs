using System.Xml;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
	/// <summary>
	/// Alarm output properties.
	/// </summary>
	[XmlRoot(ElementName = "ALARMS_OUTPUT_SETTING", IsNullable = false)]
	public class AlarmOutputDeserialzedFromXml
	{
		/// <summary>
		/// Alarm output 1.
		/// </summary>
		[XmlElement(ElementName = "OUTPUT01")]
		public AlarmOutput Output01 = new AlarmOutput();

		/// <summary>
		/// Alarm output 2.
		/// </summary>
		[XmlElement(ElementName = "OUTPUT02")]
		public AlarmOutput Output02 = new AlarmOutput();
	}

	/// <summary>
	/// An alarm output's properties.
	/// </summary>
	public class AlarmOutput
	{
		/// <summary>
		/// Name of the output.
		/// </summary>
		[XmlElement(ElementName = "OUTPUT_NAME")]
		public string OutputName;

		/// <summary>
		/// The relay is turned on.
		/// </summary>
		[XmlIgnore]
		public bool? RelayStateOn;

		/// <summary>
		/// The relay is turned off.
		/// </summary>
		[XmlIgnore]
		public bool? RelayStateOff;

		/// <summary>
		/// <see cref="RelayStateOn"/> represented as <see cref="int"/>.
		/// </summary>
		[XmlElement(ElementName = "DEFAULT_STATE")]
		public int? RelayStateAsInteger
		{
			get
			{
				// An unset RelayStateOff is written as 1 (on), the opposite of the alarm input's
				// default.
				if(RelayStateOff == true)
					return 0;
				else
					return 1;
			}
			set
			{
				if(value == null)
					return;

				// XmlConvert.ToBoolean accepts only the text "0" or "1", so 2 or more throws.
				// RelayStateOff is always set to the opposite of RelayStateOn.
				RelayStateOff = !XmlConvert.ToBoolean(value.ToString());
				RelayStateOn = XmlConvert.ToBoolean(value.ToString());
			}
		}
	}
}
