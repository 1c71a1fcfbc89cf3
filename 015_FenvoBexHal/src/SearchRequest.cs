/*
 * Collects the criteria for a search as public fields: a date range, camera numbers, text, event
 * types, a GPS region, region-of-interest bytes, and the VcaAlarm and OhAlarm flag fields. Helper
 * methods add event types without duplicates and OR alarm flags into their fields.
 */
using System;
using System.Collections.Generic;

namespace FenvoBex.Hal
{
    public class SearchRequest
    {
        public DateTime FromDate;
        public DateTime ToDate;
        
        public List<int> CameraNumbers = new List<int>();
        public string TextToFind;
        public List<SearchRequestType> EventTypes = new List<SearchRequestType>();
        public GpsRegion GpsRegion = new GpsRegion();

        public byte[] RegionOfInterest;

        public byte searchThinRecord;
        
        public VcaAlarmType VcaAlarm;

        public bool UseCachedData;

        public OhAlarmSearchType OhAlarm;

        public bool ContainsEvent(SearchRequestType type)
        {
            // EventTypes is a public field that callers can set to null, so a null list counts as
            // containing no types.
            if (EventTypes == null)
            {
                return false;
            }

            foreach (SearchRequestType t in EventTypes)
            {
                if (t == type)
                {
                    return true;
                }
            }

            return false;
        }

        public void IncludeEvent(SearchRequestType type)
        {
            // Checking first keeps each type in the list at most once. If the list has been set to
            // null, it is recreated before the add.
            if (ContainsEvent(type))
            {
                return;
            }

            if (EventTypes == null)
            {
                EventTypes = new List<SearchRequestType>();
            }

            EventTypes.Add(type);
        }

        public void IncludeVcaAlarmType(VcaAlarmType type)
        {
            // Bitwise OR adds the flag to those already set, so passing the same flag twice leaves
            // the field unchanged.
            VcaAlarm |= type;
        }

        public void IncludeOhAlarmType(OhAlarmSearchType type)
        {
            // Works like IncludeVcaAlarmType, on the OhAlarm field.
            OhAlarm |= type;
        }
    }
}
