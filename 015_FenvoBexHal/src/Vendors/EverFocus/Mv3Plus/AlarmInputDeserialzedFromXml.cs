using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
	/// <summary>
	/// Alarm input properties.
	/// </summary>
	[XmlRoot(ElementName = "ALARMS_INPUT_SETTING", IsNullable = false)]
	public class AlarmInputDeserialzedFromXml
	{
		/// <summary>
		/// Alarm input 1.
		/// </summary>
		[XmlElement(ElementName = "INPUT01")]
		public AlarmInput AlarmIn01 = new AlarmInput();

		/// <summary>
		/// Alarm input 2.
		/// </summary>
		[XmlElement(ElementName = "INPUT02")]
		public AlarmInput AlarmIn02 = new AlarmInput();

		/// <summary>
		/// Alarm input 3.
		/// </summary>
		[XmlElement(ElementName = "INPUT03")]
		public AlarmInput AlarmIn03 = new AlarmInput();

		/// <summary>
		/// Alarm input 4.
		/// </summary>
		[XmlElement(ElementName = "INPUT04")]
		public AlarmInput AlarmIn04 = new AlarmInput();

		/// <summary>
		/// Alarm input 5.
		/// </summary>
		[XmlElement(ElementName = "INPUT05")]
		public AlarmInput AlarmIn05 = new AlarmInput();

		/// <summary>
		/// Alarm input 6.
		/// </summary>
		[XmlElement(ElementName = "INPUT06")]
		public AlarmInput AlarmIn06 = new AlarmInput();

		/// <summary>
		/// Alarm input 7.
		/// </summary>
		[XmlElement(ElementName = "INPUT07")]
		public AlarmInput AlarmIn07 = new AlarmInput();

		/// <summary>
		/// Alarm input 8.
		/// </summary>
		[XmlElement(ElementName = "INPUT08")]
		public AlarmInput AlarmIn08 = new AlarmInput();

		/// <summary>
		/// Alarm input 9.
		/// </summary>
		[XmlElement(ElementName = "INPUT09")]
		public AlarmInput AlarmIn09 = new AlarmInput();

		/// <summary>
		/// Alarm input 10.
		/// </summary>
		[XmlElement(ElementName = "INPUT10")]
		public AlarmInput AlarmIn10 = new AlarmInput();

		/// <summary>
		/// Alarm input 11.
		/// </summary>
		[XmlElement(ElementName = "INPUT11")]
		public AlarmInput AlarmIn11 = new AlarmInput();

		/// <summary>
		/// Alarm input 12.
		/// </summary>
		[XmlElement(ElementName = "INPUT12")]
		public AlarmInput AlarmIn12 = new AlarmInput();

		/// <summary>
		/// A <see cref="List{AlarmInput}"/> that contains all valid alarm inputs.
		/// </summary>
		[XmlIgnore]
		public List<AlarmInput> AlarmInputs = new List<AlarmInput>();
	}

	/// <summary>
	/// An alarm input's properties.
	/// </summary>
	public class AlarmInput
	{
		/// <summary>
		/// Name of the input.
		/// </summary>
		[XmlElement(ElementName = "INPUT_NAME")]
		public string InputName;

		/// <summary>
		/// Input is normally open.
		/// </summary>
		[XmlIgnore]
		public bool? NormalOpen;

		/// <summary>
		/// Input is normally close.
		/// </summary>
		[XmlIgnore]
		public bool? NormalClose;

		/// <summary>
		/// <see cref="NormalClose"/> represented as <see cref="int"/>.
		/// </summary>
		[XmlElement(ElementName = "DEFAULT_STATE")]
		public int? State
		{
			// An unset NormalClose is written as 0, so a round trip can turn "not set" into
			// normally open.
			get
			{
				if(NormalClose == true)
					return 1;
				else
					return 0;
			}
			set
			{
				// A null DEFAULT_STATE leaves both NormalOpen and NormalClose as they were.
				if(value == null)
					return;

				// XmlConvert.ToBoolean accepts only "0" and "1" from an int's text, so any other
				// number throws a FormatException. NormalOpen is always set to the opposite of
				// NormalClose.
				NormalOpen = !XmlConvert.ToBoolean(value.ToString());
				NormalClose = XmlConvert.ToBoolean(value.ToString());
			}
		}
	}
}
