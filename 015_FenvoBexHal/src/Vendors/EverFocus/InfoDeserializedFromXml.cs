/*
 * Maps an XML document whose Info root holds System, Network and Status elements onto plain
 * objects through XmlSerializer attributes. The root constructor creates each section up front, so
 * an element missing from the XML leaves an empty section object in place rather than null. Most
 * values stay as raw strings. Disk and fan flags are held as booleans but read from and written to
 * the XML as integers, converted through XmlConvert.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus
{
  [XmlRoot(ElementName = "Info", IsNullable = false)]
  public class InfoDeserializedFromXml
  {
    [XmlElement("System")] public SystemInfo SystemInfo;

    [XmlElement("Network")] public NetworkInfo NetworkInfo;

    [XmlElement("Status")] public DvrStatus DvrStatus;
 
    public InfoDeserializedFromXml()
    {
      SystemInfo = new SystemInfo();
      NetworkInfo = new NetworkInfo();
      DvrStatus = new DvrStatus();
    }
  }

  public class SystemInfo
  {
    private string _firmwareVersion;
    private string _modelName;
    /// <summary>
    /// The Video_Type text must match a serialized name of this enum, or deserialization fails.
    /// </summary>
    private Tvr20Enums.VideoStandardType? _videoStandardType;
    private string _codecVersion;
    private string _serialNumber;

    [XmlElement(ElementName = "Version")]
    public string FirmwareVersion
    {
      get { return _firmwareVersion; }
      set { _firmwareVersion = value; }
    }

    [XmlElement(ElementName = "Model")]
    public string ModelName
    {
      get { return _modelName; }
      set { _modelName = value; }
    }

    [XmlElement(ElementName = "Video_Type")]
    public Tvr20Enums.VideoStandardType? VideoStandardType
    {
      get { return _videoStandardType; }
      set { _videoStandardType = value; }
    }

    [XmlElement(ElementName = "Codec")]
    public string CodecVersion
    {
      get { return _codecVersion; }
      set { _codecVersion = value; }
    }

    /// <summary>
    /// IsNullable makes a null value get written as an element marked xsi:nil instead of being left
    /// out.
    /// </summary>
    [XmlElement("SN", IsNullable = true)]
    public string SerialNumber
    {
      get { return _serialNumber; }
      set { _serialNumber = value; }
    }
   
  }

  public class NetworkInfo
  {
    private string _dvrName;
    private string _networkId;
    private string _macAddress;
    private string _ipAddress;
    private string _ddns;
    private string _emailSetup;
    private string _recipient1IpAddress;

    [XmlElement("DVR_Name", IsNullable = true)]
    public string DvrName
    {
      get { return _dvrName; }
      set { _dvrName = value; }
    }

    [XmlElement("Network_ID", IsNullable = true)]
    public string NetworkId
    {
      get { return _networkId; }
      set { _networkId = value; }
    }

    [XmlElement("Mac")]
    public string MacAddress
    {
      get { return _macAddress; }
      set { _macAddress = value; }
    }

    [XmlElement("IP")]
    public string IpAddress
    {
      get { return _ipAddress; }
      set { _ipAddress = value; }
    }

    [XmlElement("DDNS")]
    public string Ddns
    {
      get { return _ddns; }
      set { _ddns = value; }
    }

    [XmlElement("Email")]
    public string EmailSetup
    {
      get { return _emailSetup; }
      set { _emailSetup = value; }
    }

    [XmlElement("Remote_SW")]
    public string Recipient1IpAddress
    {
      get { return _recipient1IpAddress; }
      set { _recipient1IpAddress = value; }
    }
  }

  public class DvrStatus
  {
    /// <summary>
    /// Because this is XmlElement rather than XmlArray, each repeated Disks element directly under
    /// Status becomes one list item, with no wrapper element.
    /// </summary>
    [XmlElement("Disks")]
    public List<DiskInstalled> DisksInstalled = new List<DiskInstalled>();

    [XmlElement("Fans")]
    public List<FanInstalled> FansInstalled = new List<FanInstalled>();

    public class DiskInstalled
    {
      /// <summary>
      /// Stays null until Disk is assigned or a Disk element is read; the integer setter always
      /// stores true or false.
      /// </summary>
      private bool? _disk;

      /// <summary>
      /// Only the integer form below reaches the XML.
      /// </summary>
      [XmlIgnore]
      public bool? Disk
      {
        get { return _disk; }
        set { _disk = value; }
      }

      [XmlElement("Disk")]
      public int DiskAsInteger
      {
        get
        {
          // Null and false both write 0, so a null flag comes back as false after a round trip.
          if (_disk.HasValue && _disk == true) return 1;
          return 0;
        }
        set
        {
          // The integer becomes text such as "1" or "0", which XmlConvert.ToBoolean reads as true
          // or false; any other number, for example 2, gives "2" and throws a FormatException.
          _disk = XmlConvert.ToBoolean(value.ToString());
        }
      }
    }

    public class FanInstalled
    {
      /// <summary>
      /// Unlike the disk flag, this is not nullable and defaults to false.
      /// </summary>
      private bool _fan;

      [XmlIgnore]
      public bool Fan
      {
        get { return _fan; }
        set { _fan = value; }
      }

      [XmlElement("Fan")]
      public int FanAsInteger
      {
        get
        {
          if (_fan) return 1;
          return 0;
        }
        // Same conversion as the disk flag: only 0 and 1 are accepted.
        set { _fan = XmlConvert.ToBoolean(value.ToString()); }
      }
    }
  }
}
