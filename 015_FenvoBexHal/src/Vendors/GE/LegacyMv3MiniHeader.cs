/*
 * Holds one clip's mini header: session, start and end times, an absolute index, the owning device
 * and four one-byte terminal bitmaps. FillClipHeader parses a header from a byte buffer at a given
 * offset. It returns a new instance that carries this instance's device, because the buffer holds
 * none. ExtractCameraEventsInfo reduces a header to a SearchResult for one camera by testing that
 * camera's bit in each bitmap. Both methods are private.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyMv3MiniHeader
    {
        public DateTime _sessionTime;    // session time
        public DateTime _startTime;      // start time
        public DateTime _endTime;        // end time
        public uint _index;     // abosult sequence number
        public Device _device;
        public byte _cameraMap;  //terminal available video bitmap
        public byte _alarmMap;   //terminal available alarm bitmap
        public byte _videolossMap;  //terminal available videoloss bitmap
        public byte _eventMap; //terminal available event bitmap
        /// <summary>
        /// Neither the constructor nor FillClipHeader sets this, so it stays false unless assigned
        /// directly.
        /// </summary>
        public bool _protectedFlag;  // Clip has been protected
        // includes the Camera, ControlOut, AlarmIn, AlarmOut, externalEvent inputs (t/f)
        public Dictionary<int, bool> inputsEnabled = new Dictionary<int, bool>();

        public LegacyMv3MiniHeader(DateTime sessionTime,
            DateTime startTime,
            DateTime endTime,
            uint index,
            Device device,
            byte cameraMap,
            byte alarmMap,
            byte videolossMap,
            byte eventMap)
        {
            _sessionTime = sessionTime;
            _startTime = startTime;
            _endTime = endTime;
            _index = index;
            _device = device;
            _cameraMap = cameraMap;
            _alarmMap = alarmMap;
            _videolossMap = videolossMap;
            _eventMap = eventMap;
        }

        /// <summary>
        /// Reads offsets 0, 4 and 8 as 4-byte times, 12 as a 4-byte index, and 27 to 30 as single
        /// map bytes. Bytes 16 to 26 are skipped, so Arr needs at least Offset + 31 bytes.
        /// </summary>
        private LegacyMv3MiniHeader FillClipHeader(byte[] Arr, int Offset)
        {
            try
            {
                DateTime sessionTime = Utilities.DateAddCustom(Utilities.ConvertBytesToLong(Arr, Offset, 4));
                DateTime startTime = Utilities.DateAddCustom(Utilities.ConvertBytesToLong(Arr, Offset + 4, 4));
                DateTime endTime = Utilities.DateAddCustom(Utilities.ConvertBytesToLong(Arr, Offset + 8, 4));
                uint index = (uint)Utilities.ConvertBytesToInt(Arr, Offset + 12, 4);
                byte cameraMap = Arr[Offset + 27];
                byte alarmMap = Arr[Offset + 28];
                byte videolossMap = Arr[Offset + 29];
                byte eventMap = Arr[Offset + 30];

                return new LegacyMv3MiniHeader(sessionTime,
                    startTime,
                    endTime,
                    index,
                    _device,
                    cameraMap,
                    alarmMap,
                    videolossMap,
                    eventMap
                    );
            }
            catch (Exception ex)
            {
                // Any parse failure, including an index past the end of Arr, is rethrown with the
                // original as the inner exception.
                throw new Exception("Error in Fill Mini Header", ex);
            }
        }

        /// <summary>
        /// Later checks overwrite earlier ones, so Protected beats VideoLoss, which beats Event,
        /// then Alarms, then NormalVideo. For camera 2 with alarmMap 0x04 and eventMap 0x04, bit 2
        /// is set in both maps and the result is Event.
        /// </summary>
        private SearchResult ExtractCameraEventsInfo(LegacyMv3MiniHeader miniHeader, int cameraNumber)
        {
            SearchResultType searchResultType = SearchResultType.NormalVideo;
            // A one-byte BitArray holds bits 0 to 7 with bit 0 the least significant, so a
            // cameraNumber outside 0 to 7 throws ArgumentOutOfRangeException.
            BitArray alarmBits = new BitArray(new byte[] { miniHeader._alarmMap });
            if (alarmBits[cameraNumber])
            {
                searchResultType = SearchResultType.Alarms;
            }

            BitArray eventBits = new BitArray(new byte[] { miniHeader._eventMap });
            if (eventBits[cameraNumber])
            {
                searchResultType = SearchResultType.Event;
            }

            BitArray videoLossBits = new BitArray(new byte[] { miniHeader._videolossMap });
            if (videoLossBits[cameraNumber])
            {
                searchResultType = SearchResultType.VideoLoss;
            }

            if (miniHeader._protectedFlag)
            {
                searchResultType = SearchResultType.Protected;
            }

            return new SearchResult(
                miniHeader._startTime,
                miniHeader._endTime,
                _device,
                cameraNumber,
                searchResultType,
                "",
                "",
                "",
                2048);
        }
    }
}
