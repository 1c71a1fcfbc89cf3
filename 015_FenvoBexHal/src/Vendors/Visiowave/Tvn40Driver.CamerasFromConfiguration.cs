/*
 * Builds and keeps in step the driver's camera list from a device configuration object, and fills
 * in recording storage shares for the device. CreateCamerasFromVosConfiguration takes
 * configuration XML, or reads it from the device, and stores it on Device and in _vwConfig.
 * ResyncCameraData then matches each configured video input against Device.Cameras and
 * _cameraData: it adds, updates or removes entries and re-serializes Device.Settings when it finds
 * a change. RedistributeStorageDiscovery writes a Percentage and TimeLength onto every recording
 * entry of one video input. It weighs each entry against a bandwidth total that
 * GetMaxBitrateFromStreams sums over the whole configuration. GetCameraTitles is separate: it
 * opens _storage, reads a title per source from its metadata log and disconnects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Xml;
using System.Windows.Forms;
using FenvoBex.Hal.Properties;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using UltraViewEVP.Configuration;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public partial class Tvn40Driver : DeviceDriver
    {
        /// <summary>
        /// Computes storage figures for each continuous and event recording entry of one video
        /// input and returns the sum of their percentages. For each entry it first finds the
        /// bitrate of the recorded stream: the primary bandwidth, or that bandwidth scaled through
        /// CalculateLowBandwithBitrate for a decimated stream. StorageInMBPerStream turns that
        /// bitrate, the configuration-wide total and maxStorage into megabytes and a percentage.
        /// GetTimeLength turns the megabytes into a time length. Both results are written back into
        /// the entry, so the method changes videoInput in place as well as returning a value.
        /// </summary>
        private int RedistributeStorageDiscovery(
            VisioWaveConfiguration vosConfig,
            double maxStorage,
            VisioWaveConfigurationVideoInput videoInput)
        {
            // Each entry adds its percentage cast to int, so fractions are dropped one entry at a
            // time: shares of 12.7 and 30.4 give 42, not 43.
            int totalPercentage = 0;

            // With no Recording section nothing is written and the result is 0.
            if (videoInput.Recording == null)
                return totalPercentage;

            // One VWConfigure instance serves every GetTimeLength call for this video input.
            UltraViewEVP.Configuration.VWConfigure vwConfigure = new UltraViewEVP.Configuration.VWConfigure();

            /* 
             * DISCOVERY
             *  Continuous
             */
            if (videoInput.Recording.ContinuousRecording != null &&
                videoInput.Recording.ContinuousRecording.Length > 0)
            {
                // Shared out target for every continuous entry; each StorageInMBPerStream call
                // overwrites it before it is read.
                double continuous_Percentage = 0;
                foreach (VisioWaveConfigurationVideoInputRecordingContinuousRecording cr in videoInput.Recording.ContinuousRecording)
                {
                    // Bandwidth is held as text, so this int.Parse throws on a non-integer value.
                    // It runs for every entry, including the decimated 1 and 2 branch, where it is
                    // the base value that gets scaled.
                    int bitRate = int.Parse(videoInput.PrimaryStream.Bandwidth);
                    if (cr.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary ||
                        cr.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0)
                    {
                        // Is it a low bandwidth?
                        if (cr.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0 &&
                            videoInput.PrimaryStream.DecimatedStreamList != null)
                        {
                            // Only reached when a decimated list exists; without one,
                            // PrimaryDecimated_0 is charged the full primary bitrate. The list is
                            // taken by position [0] here, not by its Index value.
                            bitRate = Tvn40DriverUtilities.CalculateLowBandwithBitrate(videoInput.PrimaryStream.FrameRate,
                                bitRate, videoInput.PrimaryStream.DecimatedStreamList[0].FrameRate);
                        }

                        // The value returned is the sum of the bandwidth of every recorded stream
                        // of every video input in vosConfig. It is therefore the same for every
                        // entry, and it is the denominator this entry's share is measured against.
                        int storageMegabytesPerStream = GetMaxBitrateFromStreams(bitRate, vosConfig);
                        // Gives the megabytes this stream needs and, through the out argument, its
                        // percentage of maxStorage.
                        int requiredMegabytes = Tvn40DriverUtilities.StorageInMBPerStream(bitRate, storageMegabytesPerStream, maxStorage, out continuous_Percentage);
                        Tvn40DriverUtilities.StorageInTimePerStream(requiredMegabytes, bitRate);

                        // Manufacturer and codec are passed to GetTimeLength as the name
                        // attributes of their enum values, not as the enum member names.
                        string camManufacturer = ConfigUtilities.GetNameAttributeFromEnum(videoInput.General.IpCamera.Manufacturer);
                        string codec = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);

                        // Width and height are parsed from text, so a non-numeric resolution
                        // throws here.
                        int continuous_TimeLength = vwConfigure.GetTimeLength(camManufacturer, bitRate,
                            int.Parse(videoInput.PrimaryStream.Resolution.Width), int.Parse(videoInput.PrimaryStream.Resolution.Height),
                            requiredMegabytes, codec);

                        // Floors the share at 1, so every recorded entry keeps some storage even
                        // when its computed share is zero. That 1 is also counted in the returned
                        // total.
                        if (continuous_Percentage <= 0)
                            continuous_Percentage = 1;

                        // cr is an element of the configuration's array, so these assignments
                        // change videoInput itself.
                        cr.Percentage = continuous_Percentage;
                        cr.TimeLength = continuous_TimeLength.ToString();

                        totalPercentage += (int)continuous_Percentage;
                    }
                    else if (cr.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1 ||
                        cr.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_2)
                    {
                        // Stays 0 when no decimated stream carries the matching Index. The 0
                        // bitrate then flows through the calculations, and the percentage floor
                        // below raises the share to 1.
                        int primaryStreamBitrate = 0;
                        // With no decimated list, a PrimaryDecimated_1 or PrimaryDecimated_2 entry
                        // is left untouched and adds nothing to the total.
                        if (videoInput.PrimaryStream.DecimatedStreamList != null)
                        {
                            // Matches decimated streams by their Index text, not by position. If
                            // several share an index, the last one wins.
                            foreach (VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream decimatedStream in videoInput.PrimaryStream.DecimatedStreamList)
                            {
                                if (decimatedStream.Index == "1" && cr.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1)
                                {
                                    primaryStreamBitrate = Tvn40DriverUtilities.CalculateLowBandwithBitrate(videoInput.PrimaryStream.FrameRate,
                                        bitRate, decimatedStream.FrameRate);
                                }
                                else if (decimatedStream.Index == "2" && cr.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_2)
                                {
                                    primaryStreamBitrate = Tvn40DriverUtilities.CalculateLowBandwithBitrate(videoInput.PrimaryStream.FrameRate,
                                        bitRate, decimatedStream.FrameRate);
                                }
                            }

                            // The remaining steps match the Primary and PrimaryDecimated_0 branch,
                            // using the scaled bitrate.
                            int storageMegabytesPerStream = GetMaxBitrateFromStreams(primaryStreamBitrate, vosConfig);
                            int requiredMegabytes = Tvn40DriverUtilities.StorageInMBPerStream(primaryStreamBitrate, storageMegabytesPerStream, maxStorage, out continuous_Percentage);
                            Tvn40DriverUtilities.StorageInTimePerStream(requiredMegabytes, primaryStreamBitrate);

                            string camManufacturer = ConfigUtilities.GetNameAttributeFromEnum(videoInput.General.IpCamera.Manufacturer);
                            string codec = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);

                            int continuous_TimeLength = vwConfigure.GetTimeLength(camManufacturer, primaryStreamBitrate,
                                int.Parse(videoInput.PrimaryStream.Resolution.Width), int.Parse(videoInput.PrimaryStream.Resolution.Height),
                                requiredMegabytes, codec);

                            if (continuous_Percentage <= 0)
                                continuous_Percentage = 1;

                            cr.Percentage = continuous_Percentage;
                            cr.TimeLength = continuous_TimeLength.ToString();

                            totalPercentage += (int)continuous_Percentage;
                        }
                    }
                }
            }

            /*
             * DISCOVERY
             * Event
             */
            if (videoInput.Recording.EventRecording != null &&
                videoInput.Recording.EventRecording.Length > 0)
            {
                // Shared out target for every event entry, filled by each StorageInMBPerStream
                // call.
                double event_Percentage = 0;
                foreach (VisioWaveConfigurationVideoInputRecordingEventRecording cr in videoInput.Recording.EventRecording)
                {
                    if (cr.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary ||
                        cr.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0)
                    {
                        int bitRate = int.Parse(videoInput.PrimaryStream.Bandwidth);
                        // Unlike the continuous branch, this path indexes the list without a null
                        // check. An event entry on PrimaryDecimated_0 therefore needs a non-empty
                        // DecimatedStreamList.
                        if (cr.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0)
                        {
                            bitRate = Tvn40DriverUtilities.CalculateLowBandwithBitrate(videoInput.PrimaryStream.FrameRate,
                                bitRate, videoInput.PrimaryStream.DecimatedStreamList[0].FrameRate);
                        }

                        // Same configuration-wide bandwidth total as in the continuous pass.
                        int storageMegabytesPerStream = GetMaxBitrateFromStreams(bitRate, vosConfig);
                        int requiredMegabytes = Tvn40DriverUtilities.StorageInMBPerStream(bitRate, storageMegabytesPerStream, maxStorage, out event_Percentage);

                        string camManufacturer = ConfigUtilities.GetNameAttributeFromEnum(videoInput.General.IpCamera.Manufacturer);
                        string codec = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);

                        int event_TimeLength = vwConfigure.GetTimeLength(camManufacturer, bitRate,
                            int.Parse(videoInput.PrimaryStream.Resolution.Width), int.Parse(videoInput.PrimaryStream.Resolution.Height),
                            requiredMegabytes, codec);

                        // Same floor of 1 as for continuous entries.
                        if (event_Percentage <= 0)
                            event_Percentage = 1;

                        cr.Percentage = event_Percentage;
                        cr.TimeLength = event_TimeLength.ToString();

                        totalPercentage += (int)event_Percentage;
                    }
                    else if (cr.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1 ||
                        cr.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2)
                    {
                        // Parsed afresh for each event entry. This is the full primary bandwidth
                        // until one of the branches below scales it.
                        int bitRate = int.Parse(videoInput.PrimaryStream.Bandwidth);
                        // PrimaryDecimated_2 is scaled using the third element of the decimated
                        // list. PrimaryDecimated_1 is scaled by the decimated stream with index "1".
                        if (cr.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2)
                        {
                            // Taken by position, so this needs a DecimatedStreamList with at least
                            // three elements.
                            bitRate = Tvn40DriverUtilities.CalculateLowBandwithBitrate(videoInput.PrimaryStream.FrameRate,
                                bitRate, videoInput.PrimaryStream.DecimatedStreamList[2].FrameRate);
                        }
                        else if (videoInput.PrimaryStream.DecimatedStreamList != null)
                        {
                            // When no stream has Index "1", the bitrate stays at the full primary
                            // bandwidth. A continuous entry in the same case ends up with 0
                            // instead.
                            VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream p1_decimStream =
                                videoInput.PrimaryStream.DecimatedStreamList.FirstOrDefault(s => s.Index == "1");
                            if (p1_decimStream != null)
                                bitRate = Tvn40DriverUtilities.CalculateLowBandwithBitrate(videoInput.PrimaryStream.FrameRate,
                                    bitRate, p1_decimStream.FrameRate);
                        }

                        // From here on the steps are the same as for primary event entries, using
                        // the bitrate chosen above.
                        int storageMegabytesPerStream = GetMaxBitrateFromStreams(bitRate, vosConfig);
                        int requiredMegabytes = Tvn40DriverUtilities.StorageInMBPerStream(bitRate, storageMegabytesPerStream, maxStorage, out event_Percentage);

                        string camManufacturer = ConfigUtilities.GetNameAttributeFromEnum(videoInput.General.IpCamera.Manufacturer);
                        string codec = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);

                        int event_TimeLength = vwConfigure.GetTimeLength(camManufacturer, bitRate,
                            int.Parse(videoInput.PrimaryStream.Resolution.Width), int.Parse(videoInput.PrimaryStream.Resolution.Height),
                            requiredMegabytes, codec);

                        // A non-positive share is raised to 1 here as well.
                        if (event_Percentage <= 0)
                            event_Percentage = 1;

                        cr.Percentage = event_Percentage;
                        cr.TimeLength = event_TimeLength.ToString();

                        totalPercentage += (int)event_Percentage;
                    }
                }
            }

            // Sum of the int-truncated shares from both passes. Entries that were skipped add
            // nothing.
            return totalPercentage;
        }

        /// <summary>
        /// Returns true only when the text parses as XML and passes schema validation against the
        /// embedded VosConfigSchema resource. With ValidationType.Schema and no
        /// ValidationEventHandler set, a validation error throws. The catch turns that error, a
        /// parse error or a schema-load error into false. Setting XmlResolver to null stops the
        /// document load from fetching any external resource.
        /// </summary>
        public bool IsValidConfiguration(string xml)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.LoadXml(xml);

                // load the xml schema to validate against
                XmlSchema schema = XmlSchema.Read(
                    XmlReader.Create(new StringReader(Resources.VosConfigSchema)),
                    null);
                // Clearing the target namespace before the schema is added makes it apply to
                // elements in no namespace, which is the form of document this validates.
                schema.TargetNamespace = null;

                XmlReaderSettings settings = new XmlReaderSettings();
                settings.Schemas.Add(schema);
                settings.ValidationType = ValidationType.Schema;
                // Validation happens only while the reader advances, so the loop that follows
                // reads to the end just to drive it. The text validated is the document's
                // InnerXml, that is, the parsed and re-serialized form.
                XmlReader reader = XmlReader.Create(new StringReader(document.InnerXml), settings);
                while (reader.Read()) ;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sums, over every video input that has a Recording section, the bandwidth of each stream
        /// named by a continuous or event recording entry. A decimated stream counts as its parent
        /// bandwidth times decimated frame rate over parent frame rate, rounded. For example, 2000
        /// with a 5 fps decimated stream of a 25 fps primary counts as Math.Round(2000 * 0.2) =
        /// 400. A stream recorded both continuously and on event is counted twice. Any stream value
        /// the switch does not list adds nothing.
        /// </summary>
        private int GetMaxBitrateFromStreams(int defaultBandwidth, VisioWaveConfiguration vosConfig)
        {
            // Holds a sum of Bandwidth values in whatever unit the configuration uses.
            int Mbytes = 0;

            // With no video inputs the total is 0.
            if (vosConfig.VideoInputList == null || vosConfig.VideoInputList.Length == 0)
            {
                return Mbytes;
            }

            foreach (VisioWaveConfigurationVideoInput vi in vosConfig.VideoInputList)
            {
                if (vi.Recording != null)
                {
                    // Copied into lists so List.Find can look decimated streams up by Index. The
                    // lists stay empty when a stream has no decimated list.
                    List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream> primDecStreams = new List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream>();
                    List<VisioWaveConfigurationVideoInputAlternateStreamDecimatedStream> altDecStreams = new List<VisioWaveConfigurationVideoInputAlternateStreamDecimatedStream>();

                    if (vi.PrimaryStream.DecimatedStreamList != null)
                        primDecStreams.AddRange(vi.PrimaryStream.DecimatedStreamList);
                    // AlternateStream may be absent, so its list is filled only when present. The
                    // Alternate cases below still read vi.AlternateStream directly, so they need
                    // it to be set.
                    if (vi.AlternateStream != null && vi.AlternateStream.DecimatedStreamList != null)
                        altDecStreams.AddRange(vi.AlternateStream.DecimatedStreamList);

                    if (vi.Recording != null)
                    {
                        /* Continuous */
                        if (vi.Recording.ContinuousRecording != null)
                        {
                            foreach (VisioWaveConfigurationVideoInputRecordingContinuousRecording cr in vi.Recording.ContinuousRecording)
                            {
                                VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream stream = cr.Stream;

                                switch (stream)
                                {
                                    case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary:
                                        // Plain primary recording counts the full configured
                                        // bandwidth.
                                        Mbytes += int.Parse(vi.PrimaryStream.Bandwidth);
                                        break;
                                    case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0:
                                        int bWidth_p0 = int.Parse(vi.PrimaryStream.Bandwidth);
                                        VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream p0_decimStream =
                                            primDecStreams.Find(s => s.Index == "0");
                                        // A decimated entry whose index has no matching stream
                                        // adds nothing.
                                        if (p0_decimStream != null)
                                        {
                                            // Math.Round yields a whole number, so its ToString
                                            // text holds no decimal separator and int.Parse
                                            // accepts it.
                                            double lowBandwidth_p0 = Math.Round(bWidth_p0 *
                                                (p0_decimStream.FrameRate / vi.PrimaryStream.FrameRate));
                                            Mbytes += int.Parse(lowBandwidth_p0.ToString());
                                        }
                                        break;
                                    case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1:
                                        int bWidth_p1 = int.Parse(vi.PrimaryStream.Bandwidth);
                                        VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream p1_decimStream =
                                            primDecStreams.Find(s => s.Index == "1");
                                        if (p1_decimStream != null)
                                        {
                                            double lowBandwidth_p1 = Math.Round(bWidth_p1 *
                                                (p1_decimStream.FrameRate / vi.PrimaryStream.FrameRate));
                                            Mbytes += int.Parse(lowBandwidth_p1.ToString());
                                        }
                                        break;
                                    case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_2:
                                        int bWidth_p2 = int.Parse(vi.PrimaryStream.Bandwidth);
                                        VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream p2_decimStream =
                                            primDecStreams.Find(s => s.Index == "2");
                                        if (p2_decimStream != null)
                                        {
                                            double lowBandwidth_p2 = Math.Round(bWidth_p2 *
                                                (p2_decimStream.FrameRate / vi.PrimaryStream.FrameRate));
                                            Mbytes += int.Parse(lowBandwidth_p2.ToString());
                                        }
                                        break;
                                    // Alternate recording counts the alternate stream's full
                                    // bandwidth.
                                    case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate:
                                        Mbytes += int.Parse(vi.AlternateStream.Bandwidth);
                                        break;
                                    case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0:
                                        int bWidth_a0 = int.Parse(vi.AlternateStream.Bandwidth);
                                        // Only decimated index "0" of the alternate stream is
                                        // handled. It is scaled by the alternate stream's own
                                        // frame rate.
                                        VisioWaveConfigurationVideoInputAlternateStreamDecimatedStream decimStream = altDecStreams.Find(s => s.Index == "0");
                                        if (decimStream != null)
                                        {
                                            double lowBandwidth_a0 = Math.Round(bWidth_a0 *
                                                (decimStream.FrameRate / vi.AlternateStream.FrameRate));
                                            Mbytes += int.Parse(lowBandwidth_a0.ToString());
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                        /* Event */
                        if (vi.Recording.EventRecording != null)
                        {
                            // Event entries are summed by the same rules as continuous ones, so an
                            // input recording on both adds both amounts.
                            foreach (VisioWaveConfigurationVideoInputRecordingEventRecording er in vi.Recording.EventRecording)
                            {
                                VisioWaveConfigurationVideoInputRecordingEventRecordingStream stream = er.Stream;

                                switch (stream)
                                {
                                    case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary:
                                        Mbytes += int.Parse(vi.PrimaryStream.Bandwidth);
                                        break;
                                    case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0:
                                        int bWidth_p0 = int.Parse(vi.PrimaryStream.Bandwidth);
                                        VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream p0_decimStream =
                                            primDecStreams.Find(s => s.Index == "0");
                                        if (p0_decimStream != null)
                                        {
                                            double lowBandwidth_p0 = Math.Round(bWidth_p0 *
                                                (p0_decimStream.FrameRate / vi.PrimaryStream.FrameRate));
                                            Mbytes += int.Parse(lowBandwidth_p0.ToString());
                                        }
                                        break;
                                    case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1:
                                        int bWidth_p1 = int.Parse(vi.PrimaryStream.Bandwidth);
                                        VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream p1_decimStream =
                                            primDecStreams.Find(s => s.Index == "1");
                                        if (p1_decimStream != null)
                                        {
                                            double lowBandwidth_p1 = Math.Round(bWidth_p1 *
                                                (p1_decimStream.FrameRate / vi.PrimaryStream.FrameRate));
                                            Mbytes += int.Parse(lowBandwidth_p1.ToString());
                                        }
                                        break;
                                    case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2:
                                        int bWidth_p2 = int.Parse(vi.PrimaryStream.Bandwidth);
                                        VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream p2_decimStream =
                                            primDecStreams.Find(s => s.Index == "2");
                                        if (p2_decimStream != null)
                                        {
                                            double lowBandwidth_p2 = Math.Round(bWidth_p2 *
                                                (p2_decimStream.FrameRate / vi.PrimaryStream.FrameRate));
                                            Mbytes += int.Parse(lowBandwidth_p2.ToString());
                                        }
                                        break;
                                    case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate:
                                        Mbytes += int.Parse(vi.AlternateStream.Bandwidth);
                                        break;
                                    case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0:
                                        int bWidth_a0 = int.Parse(vi.AlternateStream.Bandwidth);
                                        VisioWaveConfigurationVideoInputAlternateStreamDecimatedStream decimStream = altDecStreams.Find(s => s.Index == "0");
                                        if (decimStream != null)
                                        {
                                            double lowBandwidth_a0 = Math.Round(bWidth_a0 *
                                                (decimStream.FrameRate / vi.AlternateStream.FrameRate));
                                            Mbytes += int.Parse(lowBandwidth_a0.ToString());
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            // Returns the accumulated total. It is 0 when nothing is recorded anywhere.
            return Mbytes;
        }

        /// <summary>
        /// Builds a map from source name to camera title out of the storage metadata. It connects
        /// _storage (and throws when Connect returns -1), then walks the sources query record by
        /// record. For each source it reads the metadata log once per frame-rate value listed in
        /// its comma-separated Fps field. It disconnects before returning.
        /// </summary>
        private Dictionary<string, string> GetCameraTitles()
        {
            // Create the camera titles from the metadata
            if (_storage.Connect() == -1)
            {
                throw new Exception("Unable to connect.");
            }

            int httpQuery = _storage.SourcesQuery();

            Dictionary<string, string> sourceInfo = new Dictionary<string, string>();
            // The loop ends when GetNext returns an empty record. A zero handle skips it entirely.
            while (httpQuery != 0)
            {
                string cameraInfo = _storage.GetNext(httpQuery);
                if (string.IsNullOrEmpty(cameraInfo))
                    break;

                // A fresh source object per record, so titles and frame rates never carry over
                // between sources.
                Tvn40Source source = new Tvn40Source();
                source.SourceName = _storage.ExtractString("SourceName", cameraInfo);

                // Each comma-separated value must parse as an int, or int.Parse throws.
                string[] fps = _storage.ExtractString("Fps", cameraInfo).Split(',');
                // Reset per source. A title with a SetTime replaces the current one only when its
                // time is strictly later, so with equal times the earlier title stays.
                DateTime mostRecent = DateTime.MinValue;
                foreach (string sourceurFps in fps)
                {
                    int metaDataHttpQuery = _storage.MetaDataLogQuery(source.SourceName, int.Parse(sourceurFps));

                    // Only the first record of each metadata log query is read.
                    string metaData = _storage.GetNext(metaDataHttpQuery);
                    string cameraTitle = _storage.ExtractString("CameraTitle", metaData);
                    string setTime = _storage.ExtractString("SetTime", metaData);

                    if (!string.IsNullOrEmpty(cameraTitle))
                    {
                        // The first non-empty title is kept even without a SetTime, so a source
                        // whose logs carry no times still gets a title.
                        if (string.IsNullOrEmpty(source.CameraTitle))
                        {
                            source.CameraTitle = cameraTitle;
                        }

                        if (!string.IsNullOrEmpty(setTime))
                        {
                            DateTime dtSetTime = Tvn40DriverUtilities.FromUtcTime(setTime);
                            if (dtSetTime > mostRecent)
                            {
                                source.CameraTitle = cameraTitle;
                                mostRecent = dtSetTime;
                            }
                        }
                    }
                    else
                    {
                        // When the metadata has no title, the fallback is "Camera N", where N is
                        // the number taken from the source name.
                        source.CameraTitle = string.Format("Camera {0}", Tvn40DriverUtilities.GetCameraNumberFromSourceName(source.SourceName));
                    }
                    source.SourceFps.Add(int.Parse(sourceurFps));

                    // Written after every frame rate, so the map holds the title as it stands
                    // after the last one. A repeated source name overwrites the earlier entry
                    // instead of throwing.
                    if (!sourceInfo.ContainsKey(source.SourceName))
                        sourceInfo.Add(source.SourceName, source.CameraTitle);
                    else
                        sourceInfo[source.SourceName] = source.CameraTitle;
                }
            }

            // Reached only on the normal path.
            _storage.Disconnect();

            return sourceInfo;
        }

        /// <summary>
        /// Brings Device.Cameras and _cameraData in line with vwConfig.VideoInputList. hasChanged
        /// is set when a camera is added or removed, or its number or address changes. Changes in
        /// manufacturer, type, model or credentials are applied but do not set it. A true result
        /// re-serializes vwConfig into Device.Settings. Camera metadata is refreshed at the end
        /// unless the list is null.
        /// </summary>
        private void ResyncCameraData(Tvn40StateDevice configuration, VisioWaveConfiguration vwConfig, out bool hasChanged)
        {
            hasChanged = false;

            // With no video inputs, every camera and all camera data are dropped and a change is
            // reported, even if both were already empty. The method returns before metadata is
            // gathered.
            if (vwConfig.VideoInputList == null)
            {
                if (this.Device.Cameras.Count > 0)
                {
                    this.Device.Cameras.Clear();
                }

                if (_cameraData.Count > 0)
                {
                    _cameraData.Clear();
                }
                hasChanged = true;
                return;
            }

            // Runs on vwConfig before any camera is matched against it.
            Tvn40DriverUtilities.RemoveUnusedConfigValues(vwConfig);

            foreach (VisioWaveConfigurationVideoInput videoInput in vwConfig.VideoInputList)
            {
                int cameraNumber = Tvn40DriverUtilities.GetCameraNumberFromSourceName(videoInput.General.Name);
                // A camera matches on either address or number, taking the first match. A camera
                // whose address changed but whose number stayed is therefore updated rather than
                // replaced.
                Camera cam = this.Device.Cameras.Find(c => c.Address.Equals(videoInput.General.IpCamera.Address) ||
                    c.Number == cameraNumber);

                if (cam == null)
                {
                    hasChanged = true;
                    cam = CreateNewCamera(configuration, videoInput);
                    this.Device.Cameras.Add(cam);
                }
                else
                {
                    // Number and address changes are the only updates that mark the configuration
                    // as changed.
                    if (cam.Number != cameraNumber)
                    {
                        cam.Number = cameraNumber;
                        hasChanged = true;
                    }

                    if (cam.Address != videoInput.General.IpCamera.Address)
                    {
                        cam.Address = videoInput.General.IpCamera.Address;
                        hasChanged = true;
                    }

                    string manufacturer = videoInput.General.IpCamera.Manufacturer.ToString();
                    string type = ConfigUtilities.GetNameAttributeFromEnum(videoInput.General.IpCamera.Type);
                    string model = Tvn40DriverUtilities.GetCameraModelFromVosModel(ConfigUtilities.GetNameAttributeFromEnum(videoInput.General.IpCamera.Model));

                    // For DC105E types the display values are overridden. A DC105E model gets a
                    // fixed encoder model string ending in (PAL) for PAL_BGHI, (NTSC) for any
                    // other format, plus a fixed encoder type string. Other models keep the
                    // converted model with a fixed IP type string.
                    if (videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
                    {
                        if (videoInput.General.IpCamera.Model == VisioWaveConfigurationVideoInputGeneralIpCameraModel.DC105E)
                        {
                            string videoFormat = "(NTSC)";
                            if (videoInput.General.VideoFormat == VisioWaveConfigurationVideoInputGeneralVideoFormat.PAL_BGHI)
                                videoFormat = "(PAL)";

                            model = "UVE-101/DC105E " + videoFormat;
                            type = "Ultraview Encoder";
                        }
                        else
                        {
                            type = "Ultraview IP";
                        }
                    }

                    // These assignments do not set hasChanged, so a change only here does not
                    // rewrite Device.Settings.
                    if (string.IsNullOrEmpty(cam.Manufacturer) || cam.Manufacturer != manufacturer)
                    {
                        cam.Manufacturer = manufacturer;
                    }

                    if (string.IsNullOrEmpty(cam.Type) || cam.Type != type)
                    {
                        cam.Type = type;
                    }

                    if (string.IsNullOrEmpty(cam.Model) || cam.Model != model)
                    {
                        cam.Model = model;
                    }

                    if (string.IsNullOrEmpty(cam.UserName) || cam.UserName != videoInput.General.IpCamera.UserName)
                    {
                        cam.UserName = videoInput.General.IpCamera.UserName;
                    }

                    if (string.IsNullOrEmpty(cam.Password) || cam.Password != videoInput.General.IpCamera.Password)
                    {
                        cam.Password = videoInput.General.IpCamera.Password;
                    }
                }

                // Runs for new and existing cameras alike, so capabilities always follow the
                // current video input.
                SetCameraCapabilites(videoInput, cam);

                // A DC105E camera's settings are filled only once, when empty; later resyncs leave
                // them unchanged. The configuration is first fetched from the camera itself.
                if (videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E &&
                    string.IsNullOrEmpty(cam.Settings))
                {
                    /* Try to retrieve the actual vos configuration off of the camera. */
                    string error = string.Empty;
                    VisioWaveConfiguration actualConfig =
                        Tvn40DriverUtilities.GetVosConfig(cam.Address, cam.Port, out error);
                    if (string.IsNullOrEmpty(error) == false)
                    {
                        // When the out text is non-empty, settings are built from the video input
                        // instead. Netmask and gateway are taken from the device's own
                        // configuration.
                        actualConfig = BuildDC105CameraSettings(videoInput, cam);
                        actualConfig.Device.Network.Netmask = configuration.VosConfig.Device.Network.Netmask;
                        actualConfig.Device.Network.DefaultGateway = configuration.VosConfig.Device.Network.DefaultGateway;
                    }

                    cam.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), actualConfig);
                }

                /* Determine if the CameraData we have is the same with the got from the config. We do not want to restart 
                 * if there is not a change*/
                /* Determine if anything has changed... */
                bool foundData = false;
                // Existing data is matched by address only, unlike the camera lookup above, which
                // also accepts a matching number.
                foreach (CameraData data in _cameraData.Values)
                {
                    /* We must have a config change. Mark this data as being the valid from the previous restart. */
                    if (data.Camera.Address.Equals(videoInput.General.IpCamera.Address))
                    {
                        // Existing data is refreshed with the current camera and now points at the
                        // new configuration object, so no new CameraData is built for it.
                        CopyCameraValues(data.Camera, cam);
                        data.ConfigurationData.VosConfig = vwConfig;
                        foundData = true;
                        break;
                    }
                }

                // A fresh CameraData is created only for an address that had none. The serial port
                // index defaults to 0 when the input has no PtzControl section, and PTZ fields are
                // copied only when that section exists.
                if (!foundData)
                {
                    /* We must restart */
                    int serialPort = 0;
                    if (videoInput.PtzControl != null)
                    {
                        serialPort = int.Parse(videoInput.PtzControl.SerialPortIndex);

                        cam.PtzEnabled = videoInput.General.PtzEnabled;
                        cam.PtzProtocol = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PtzControl.PtzProtocol);
                        cam.PtzAddress = videoInput.PtzControl.Address;
                    }

                    CameraData newData = CreateNewCameraData(serialPort, cam, videoInput);
                    newData.Video = new Video(cam);
                    // Keyed by the camera object, which is what GetCameraData and the removal pass
                    // below look up.
                    _cameraData.Add(cam, newData);
                }
            }

            /* Remove old data */
            List<Camera> camsToRemove = new List<Camera>();

            // Removal is collected first and done in a second loop, so Device.Cameras is not
            // modified while it is being enumerated.
            foreach (Camera cam in this.Device.Cameras)
            {
                CameraData data = GetCameraData(cam);

                // A camera without data is dropped but does not set hasChanged.
                if (data == null)
                {
                    camsToRemove.Add(cam);
                    continue;
                }

                bool hasCamera = false;
                foreach (VisioWaveConfigurationVideoInput vi in vwConfig.VideoInputList)
                {
                    if (data.Camera.Address == vi.General.IpCamera.Address)
                    {
                        hasCamera = true;
                        break;
                    }
                }

                // Data whose camera address no longer appears in the configuration means the
                // camera was removed, which counts as a change.
                if (!hasCamera)
                {
                    hasChanged = true;
                    camsToRemove.Add(cam);
                }
            }

            foreach (Camera cam in camsToRemove)
            {
                // The data is looked up again so that only cameras that still have data are
                // removed from _cameraData.
                if (GetCameraData(cam) != null)
                {
                    _cameraData.Remove(cam);
                }
                this.Device.Cameras.Remove(cam);
            }

            if (hasChanged)
            {
                // Device.Settings is rewritten only when something above counted as a change.
                this.Device.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), vwConfig);
            }

            // Runs after reconciliation, on every call that had a non-null video input list.
            GetCameraMetadataInformation(vwConfig);
        }

        /// <summary>
        /// Loads the device configuration object and stores it on Device and in _vwConfig. The
        /// source is configXml when it is non-empty and passes
        /// Tvn40DriverUtilities.IsValidConfiguration; otherwise it is read from the device's
        /// address and port. No Camera is created here. The returned state device is the temporary
        /// one used for the device read.
        /// </summary>
        private Tvn40StateDevice CreateCamerasFromVosConfiguration(string configXml)
        {
            Tvn40StateDevice tmpStateDevice = new Tvn40StateDevice(this.Device);
            string errorMessage = string.Empty;

            VisioWaveConfiguration vosConfig;
            if (!string.IsNullOrEmpty(configXml) &&
                Tvn40DriverUtilities.IsValidConfiguration(configXml))
            {
                vosConfig = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), configXml);
            }
            else
            {
                // Used when the XML is empty or fails validation.
                vosConfig = tmpStateDevice.GetConfigurationFromDevice(this.Device.Address, this.Device.Port, false, out errorMessage);
                // The out value is the configuration XML read from the device: empty means nothing was read.
                if (string.IsNullOrEmpty(errorMessage))
                        throw new Exception("Unable to retrieved device configuraiton!");
            }

            // Runs before serialization, so Device.Settings holds the processed configuration.
            Tvn40DriverUtilities.RemoveUnusedConfigValues(vosConfig);

            this.Device.SettingsObject = vosConfig;
            this.Device.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), vosConfig);

            // Only the first NTP server is used. With no NTP list, NtpServerAddress keeps its
            // previous value.
            if (vosConfig.Device.Network.NTPServersList != null &&
                vosConfig.Device.Network.NTPServersList.Length > 0)
            {
                this.Device.NtpServerAddress = vosConfig.Device.Network.NTPServersList[0];
            }

            /* Store the config for use later... */
            _vwConfig = vosConfig;

            return tmpStateDevice;
        }

        /// <summary>
        /// Builds a new Camera from one video input. Port 80 is the default. A DC105E camera takes
        /// the device port and settings of its own, either fetched from the camera or built from
        /// the input. Any other type stores the device's whole configuration as its settings. PTZ
        /// fields are filled only when PTZ is enabled.
        /// </summary>
        public Camera CreateNewCamera(Tvn40StateDevice configuration, VisioWaveConfigurationVideoInput videoInput)
        {
            Camera cam = new Camera();
            cam.Address = videoInput.General.IpCamera.Address;
            cam.Device = this.Device;
            cam.IsVisible = true;
            cam.IsIpCamera = true;
            cam.IsOnline = true;
            cam.Manufacturer = ConfigUtilities.GetNameAttributeFromEnum(videoInput.General.IpCamera.Manufacturer);
            // The title is derived from the address alone.
            cam.Title = string.Format("IP Camera({0})", cam.Address);
            cam.IsVisible = true;

            string model = string.Empty, type = string.Empty;
            // The PAL flag is true only for PAL_BGHI, so every other video format is treated as
            // not PAL.
            Tvn40DriverUtilities.GetCameraDisplayInfo(videoInput.General.IpCamera.Type,
                videoInput.General.IpCamera.Model,
                videoInput.General.VideoFormat == VisioWaveConfigurationVideoInputGeneralVideoFormat.PAL_BGHI,
                out model, out type);

            cam.Model = model;
            cam.Type = type;
            // The number comes from the source name, the same rule ResyncCameraData uses when
            // matching existing cameras.
            cam.Number = Tvn40DriverUtilities.GetCameraNumberFromSourceName(videoInput.General.Name);
            cam.Password = videoInput.General.IpCamera.Password;
            cam.UserName = videoInput.General.IpCamera.UserName;
            cam.Port = 80;

            if (videoInput.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E)
            {
                string errorMessage = string.Empty;
                // A DC105E camera is addressed on the device's port, and that port is where its
                // configuration is fetched from next.
                cam.Port = this.Device.Port;

                VisioWaveConfiguration newConfig = Tvn40DriverUtilities.GetVosConfig(cam.Address, cam.Port, out errorMessage);
                // The out value is the configuration XML read from the device: empty means nothing was read.
                if (string.IsNullOrEmpty(errorMessage))
                {
                    // Built settings take netmask and default gateway from the device
                    // configuration, as in ResyncCameraData.
                    newConfig = BuildDC105CameraSettings(videoInput, cam);
                    newConfig.Device.Network.Netmask = configuration.VosConfig.Device.Network.Netmask;
                    newConfig.Device.Network.DefaultGateway = configuration.VosConfig.Device.Network.DefaultGateway;
                }

                cam.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), newConfig);
                // Only DC105E cameras are marked here as supporting PTZ and motion detection
                // events.
                cam.Capabilities.SupportsPtz = true;
                cam.Capabilities.SupportsMotionDetectionEvent = true;
            }
            else
            {
                // Non-DC105E cameras keep the serialized configuration of the whole device as
                // their settings.
                cam.Settings = configuration.VosConfigurationToXml(configuration.VosConfig);
            }

            cam.PtzEnabled = videoInput.General.PtzEnabled;
            // PtzControl must be present whenever PtzEnabled is true, since it is read without a
            // check. The baud rate is fixed at 9600.
            if (videoInput.General.PtzEnabled)
            {
                cam.PtzProtocol = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PtzControl.PtzProtocol);
                cam.PtzAddress = videoInput.PtzControl.Address;
                cam.PtzBaudRate = 9600;
            }

            return cam;
        }
    }
}
