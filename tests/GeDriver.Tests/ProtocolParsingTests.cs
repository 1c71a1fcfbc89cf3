/*
 * Tests the driver's parsing helpers with no connection. Utilities reads clip records into
 * per-camera results and builds a SocketMessage from a received buffer. BlockConverters writes and
 * reads string fields that share a block. SymDec4Enums values are round-tripped through
 * XmlSerializer.
 */
using System;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.GE;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// The driver's own reading of what a GE recorder sends.
    /// </summary>
    public class ProtocolParsingTests
    {
        [Fact]
        public void ClipHeaderGivesOneResultPerCameraWithTheStrongestEvent()
        {
            // Two 32-byte records; the first is left all zero.
            byte[] data = new byte[64];
            // Second record: 1 Jan 1960 + 100 s .. + 160 s, camera 2 in alarm and in video loss.
            data[32 + 7] = 100;
            data[32 + 11] = 160;
            data[32 + 19] = 0x04;
            data[32 + 21] = 0x04;
            data[32 + 27] = 0x04;
            Device device = new Device();

            // An all-zero record gives null rather than a header.
            Assert.Null(Utilities.FillClipHeader(data, 0, device, 0));
            LegacyStatus.LegacyMiniHeader header = Utilities.FillClipHeader(data, 32, device, 0);
            SearchResult result = Utilities.ExtractCameraEventsInfo(header, 2);

            Assert.Equal(new DateTime(1960, 1, 1).AddSeconds(100), result.StartTime);
            // Camera 2 has both alarm and video-loss flags set, and the single result reports
            // video loss.
            Assert.Equal(SearchResultType.VideoLoss, result.Type);
            // Camera 1 has no flags set, so its result is plain recorded video.
            Assert.Equal(SearchResultType.NormalVideo, Utilities.ExtractCameraEventsInfo(header, 1).Type);
        }

        [Fact]
        public void MessageWithAShortLengthFieldKeepsOnlyTheReceivedData()
        {
            byte[] bytes = { 0xFF, 0xFF, 105, 0, 0, 0, 0, 9, 1, 2 };

            SocketMessage message = Utilities.CreateSocketMessage(bytes);

            Assert.Equal(105, message.MessageClass);
            // Only the two bytes that follow the header are kept, though the length field claims
            // more.
            Assert.Equal(new byte[] { 1, 2 }, message.MessageData);
            // Three bytes are too short for a header, so no message is built.
            Assert.Null(Utilities.CreateSocketMessage(new byte[] { 0xFF, 0xFF, 105 }));
        }

        [Fact]
        public void StringFieldAfterAnotherFieldReadsBackWhatWasWritten()
        {
            Block[] blocks = { new Block(), new Block() };
            // Bytes 0..3 of block 1 hold another field, the title is in its bytes 4..15.
            BlockConverters.StringSet("ID01", blocks, 1, 1, 0, 3);
            BlockConverters.StringSet("Front door", blocks, 1, 1, 4, 15);

            Assert.Equal("Front door", BlockConverters.StringGet(blocks, 1, 1, 4, 15));
            // Checks that writing the title at bytes 4 to 15 left the first field's bytes intact.
            Assert.Equal("ID01", BlockConverters.StringGet(blocks, 1, 1, 0, 3));
        }

        [Fact]
        public void SymDec1MulticastProtocolReadsBackFromXml()
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SymDec4Enums.NetworkStreamingProtocolSymDec1));
            var text = new System.IO.StringWriter();
            serializer.Serialize(text, SymDec4Enums.NetworkStreamingProtocolSymDec1.UdpMulticast);

            object read = serializer.Deserialize(new System.IO.StringReader(text.ToString()));

            // A round trip of the multicast value gives back the same value.
            Assert.Equal(SymDec4Enums.NetworkStreamingProtocolSymDec1.UdpMulticast, read);
            // Settings stored earlier hold "UDP" for unicast, which still reads as unicast.
            Assert.Equal(SymDec4Enums.NetworkStreamingProtocolSymDec1.UdpUnicast, serializer.Deserialize(new System.IO.StringReader(
                "<?xml version=\"1.0\"?><NetworkStreamingProtocolSymDec1>UDP</NetworkStreamingProtocolSymDec1>")));
        }
    }
}
