using System.Collections.Generic;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
	/// <summary>
	/// Information about data deletion for all channels.
	/// </summary>
	[XmlRoot(ElementName = "DELETE_QUERY", IsNullable = false)]
	public class DeleteOutputDeserialzedFromXml
	{
		/// <summary>
		/// Minimum start time.
		/// </summary>
		public long MinimumStartTime;

		/// <summary>
		/// Maximum end time.
		/// </summary>
		public long MaximumEndTime;

		/// <summary>
		/// Camera 1 erase information.
		/// </summary>
		[XmlElement(ElementName = "CH01")]
		public ChannelErase Channel01 = new ChannelErase();
		/// <summary>
		/// CH02-CH12 follow the CH01 pattern. Each one starts as an empty ChannelErase, so it is
		/// non-null even when its element is missing.
		/// </summary>
		[XmlElement(ElementName = "CH02")]
		public ChannelErase Channel02 = new ChannelErase();
		[XmlElement(ElementName = "CH03")]
		public ChannelErase Channel03 = new ChannelErase();
		[XmlElement(ElementName = "CH04")]
		public ChannelErase Channel04 = new ChannelErase();
		[XmlElement(ElementName = "CH05")]
		public ChannelErase Channel05 = new ChannelErase();
		[XmlElement(ElementName = "CH06")]
		public ChannelErase Channel06 = new ChannelErase();
		[XmlElement(ElementName = "CH07")]
		public ChannelErase Channel07 = new ChannelErase();
		[XmlElement(ElementName = "CH08")]
		public ChannelErase Channel08 = new ChannelErase();
		[XmlElement(ElementName = "CH09")]
		public ChannelErase Channel09 = new ChannelErase();
		[XmlElement(ElementName = "CH10")]
		public ChannelErase Channel10 = new ChannelErase();
		[XmlElement(ElementName = "CH11")]
		public ChannelErase Channel11 = new ChannelErase();
		[XmlElement(ElementName = "CH12")]
		public ChannelErase Channel12 = new ChannelErase();

		/// <summary>
		/// A <see cref="List{ChannelErase}"/> that contains all erase information.
		/// </summary>
		public List<ChannelErase> Channels = new List<ChannelErase>();
	}

	/// <summary>
	/// Camera channel erase information.
	/// </summary>
	public class ChannelErase
	{
		/// <summary>
		/// Mininum start time, represented in UTC.
		/// </summary>
		[XmlElement(ElementName = "ACT_START_TIME")]
		public int? StartTime;

		/// <summary>
		/// Maximum end time, represented in UTC.
		/// </summary>
		[XmlElement(ElementName = "ACT_END_TIME")]
		public int? EndTime;
	}
}
