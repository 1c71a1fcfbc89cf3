/*
 * Turns data gathered during a device search or disk analysis into SearchResult lists and hands
 * them out through events. ProcessNormalSearchData parses JSON recording segments into
 * _normalResults as they arrive. ProcessSearchResults then merges those segments with intervals
 * built from the per-channel event lists (motion, alarms, video loss, brightness, tampering),
 * choosing categories from the event types in _searchRequest. It fires either a disk-analysis or a
 * search-results event and then resets state through ClearSearchFlags. Each interval builder pairs
 * a start event with the restore event directly after it, and GetCameraNumber maps channel ids to
 * camera numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.Script.Serialization;
using System.Web;
using System.Diagnostics;
using System.Windows.Forms;
using static FenvoBex.Hal.Vendors.Elrevex.SvrInterop;
using static FenvoBex.Hal.Vendors.Elrevex.ConfigurationUtil;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    ///		SvrDriver class implementation
    /// </summary>
    public partial class  SvrDriver: DeviceDriver, IDisposable
    {
        #region Methods

        #region Process Search Results
        /// <summary>
        /// Parses one JSON segment payload and appends one SearchResult per SearchData entry to
        /// _normalResults. It can run several times before ProcessSearchResults, because results
        /// accumulate until ClearSearchFlags resets them. A payload that cannot be parsed throws.
        /// </summary>
        private void ProcessNormalSearchData(string jsongSegmentData)
        {
            var segmentData = GetJsonObjectFromString(jsongSegmentData);

            if (segmentData == null)
            {
                throw new Exception("Error to read DA data");
            }
            if (segmentData.SearchData == null)
            {
                // A payload with no SearchData is not an error: it simply adds nothing.
                return;
            }
            foreach (dynamic camera in segmentData.SearchData)
            {
                // ChannelId is the device's internal channel id. GetCameraNumber returns -1 when
                // no camera matches, and the segment is still added with camera -1.
                int internalChannelId = Convert.ToInt32(camera.ChannelId.Value);
                int channelId = GetCameraNumber(internalChannelId);
                // DateTime.ToLocalTime treats a value of Unspecified kind as UTC, so the device
                // times are taken to be UTC here.
                DateTime startDateTime = Convert.ToDateTime(camera.StartTime.Value).ToLocalTime();
                DateTime endDateTime = Convert.ToDateTime(camera.EndTime.Value).ToLocalTime();


                // In a disk analysis these segments are reported as normal video; in a search they
                // are typed as Other.
                if (_isDiskAnalysis)
                {
                   _normalResults.Add(new SearchResult(startDateTime, endDateTime, Device, channelId, SearchResultType.NormalVideo));
                }
                else
                {
                    _normalResults.Add(new SearchResult(startDateTime, endDateTime, Device, channelId, SearchResultType.Other));
                }
            }            
            
        }

        /// <summary>
        /// Runs once the search data has been collected. The corrupted-index flag is cleared first,
        /// even when no request is pending. A null request returns without firing anything. An
        /// aborted search fires SearchAborted and resets state without building any results.
        /// </summary>
        private void ProcessSearchResults()
        {
            _isSearchInitiatedDueToCorruptedIndex = false;

            if (_searchRequest == null)
            {
                return;
            }

           if (_searchAborted)
            {
                FireSearchAborted(Device, _searchRequest);
                ClearSearchFlags();
                return;
            }

            List<SearchResult> searchResults = new List<SearchResult>();

            // Each category is included when it is named or when All is requested. A request
            // holding both All and a specific type still adds each category once, because every
            // block runs at most one time.
            if (_searchRequest.ContainsEvent(SearchRequestType.All) || _searchRequest.ContainsEvent(SearchRequestType.Other))
            {
                searchResults.AddRange(_normalResults);
            }

            if (_searchRequest.ContainsEvent(SearchRequestType.Motion) || _searchRequest.ContainsEvent(SearchRequestType.All))
            {
                searchResults.AddRange(ProcessMotionSearchResults());
            }

            if (_searchRequest.ContainsEvent(SearchRequestType.Alarms) || _searchRequest.ContainsEvent(SearchRequestType.All))
            {
                searchResults.AddRange(ProcessAlarmSearchResults());
            }

            if (_searchRequest.ContainsEvent(SearchRequestType.VideoLoss) || _searchRequest.ContainsEvent(SearchRequestType.All))
            {
                searchResults.AddRange(ProcessVideolossSearchResults());
            }
            if (_searchRequest.ContainsEvent(SearchRequestType.Event) || _searchRequest.ContainsEvent(SearchRequestType.All))
            {
                
                // The Event category combines two sources, brightness changes and tampering, each
                // tagged with its own Description.
                searchResults.AddRange(ProcessEventBrightnessSearchResults());
                searchResults.AddRange(ProcessEventTamperingSearchResults());
                
            }
            // A disk analysis gets no progress event; a search (All included) reports results and
            // then progress 100.
            if (_isDiskAnalysis)
            {

                FireDiskAnalysisRetrieved(Device, searchResults);
            }
            else
            {
                FireSearchResultsRetrieved(Device, searchResults);

                FireSearchProgress(Device, percentComplete: 100);
            }
            // The reset comes after the events fire. searchResults is a separate list, so clearing
            // the stored results does not empty what was handed out.
            ClearSearchFlags();
        }

        /// <summary>
        /// Returns the driver to idle: no request, no search in progress, no abort pending. It also
        /// clears the stored results.
        /// </summary>
        private void ClearSearchFlags()
        {
            _searchRequest = null;
            _searchInProgress = false;
            _searchAborted = false;
            ClearSearchResults();
        }

        /// <summary>
        /// Starts the event-data query. A non-negative return leaves the search running. A negative
        /// return ends it: only the request and in-progress flag are reset here, so _searchAborted
        /// and any stored results stay as they were. The failure is reported through FireException
        /// rather than thrown.
        /// </summary>
        private void RequestForAllEventsData()
        {
            int retValue = DoSearchForEventsData();
            if (retValue >= 0)
            {
                return;
            }
            _searchInProgress = false;
            _searchRequest = null;
            if (_isDiskAnalysis)
            {
                FireException(new Exception("Failed to get Disk Analysis"));
            }
            else
            {
                FireException(new Exception("Failed to get Search Results"));
            }
        }

        /// <summary>
        /// Builds motion intervals per channel by scanning adjacent pairs. Example list: Detected
        /// t1, Restored t2, Detected t3, Detected t4, Restored t5. Row 0 pairs t1–t2 and skips to
        /// row 2. There, t3 followed by t4 does not match. Row 3 pairs t4–t5, giving two results
        /// and dropping t3. A detection must be followed by the restore of its own kind; a mixed
        /// pair is not matched.
        /// </summary>
        private List<SearchResult> ProcessMotionSearchResults()
        {
            List<SearchResult> searchResults = new List<SearchResult>();
            foreach (var channel in _motionResults.Keys)
            {
                int camNumber = GetCameraNumber(channel);
                List<SvrInterop.EventData> alarmEvents = _motionResults[channel];
                // The bound Count - 1 keeps row + 1 in range. Lists with zero or one event produce
                // nothing.
                for (int row = 0; row < alarmEvents.Count - 1; row++)
                {
                    if ((alarmEvents[row].AlarmType == SvrNotificationType.etLpsMotionDetected &&
                        alarmEvents[row + 1].AlarmType == SvrNotificationType.etLpsMotionRestored) ||
                        (alarmEvents[row].AlarmType == SvrNotificationType.etMotionDetected &&
                        alarmEvents[row + 1].AlarmType == SvrNotificationType.etMotionRestored) ||
                        (alarmEvents[row].AlarmType == SvrNotificationType.etCameraMdActivated &&
                       alarmEvents[row + 1].AlarmType == SvrNotificationType.etCameraMdRestored))
                    {
                        DateTime motionStartTime = alarmEvents[row].EventTime;
                        DateTime motionStart = motionStartTime.ToLocalTime();
                        DateTime motionEndTime = alarmEvents[row + 1].EventTime;
                        DateTime motionEnd = motionEndTime.ToLocalTime();

                        // Calling ToLocalTime on a value already of Local kind returns it
                        // unchanged, so the repeated conversion does not shift the time again.
                        searchResults.Add(new SearchResult(motionStart.ToLocalTime(), motionEnd.ToLocalTime(),
                            Device, camNumber, SearchResultType.Motion));
                        // Together with the loop increment, this skips the restore row, so it
                        // cannot also start the next pair.
                        row++;
                    }
                }
            }
            return searchResults;
        }

        /// <summary>
        /// Same adjacent-pair scan as the motion results, but for brightness-change
        /// detected/restored events only. Each interval is typed Event and labelled "Brightness
        /// Change".
        /// </summary>
        private List<SearchResult> ProcessEventBrightnessSearchResults()
        {
            List<SearchResult> searchResults = new List<SearchResult>();
            foreach (var channel in _eventBrightnessResults.Keys)
            {
                int camNumber = GetCameraNumber(channel);
                List<SvrInterop.EventData> alarmEvents = _eventBrightnessResults[channel];
                for (int row = 0; row < alarmEvents.Count - 1; row++)
                {
                    if (alarmEvents[row].AlarmType == SvrNotificationType.etLpsBrightnessChangeDetected &&
                        alarmEvents[row + 1].AlarmType == SvrNotificationType.etLpsBrightnessChangeRestored)
                    {
                        DateTime startTime = alarmEvents[row].EventTime;
                        DateTime start = startTime.ToLocalTime();
                        DateTime endTime = alarmEvents[row + 1].EventTime;
                        DateTime end = endTime.ToLocalTime();
                        SearchResult result = new SearchResult(start.ToLocalTime(), end.ToLocalTime(), Device, camNumber,
                            SearchResultType.Event)
                        {
                            Description = "Brightness Change"
                        };
                        searchResults.Add(result);
                        row++;
                    }
                }
            }
            return searchResults;
        }

        /// <summary>
        /// Same adjacent-pair scan, for blind-camera detected/restored events. Each interval is
        /// typed Event and labelled "Tampering".
        /// </summary>
        private List<SearchResult> ProcessEventTamperingSearchResults()
        {
            List<SearchResult> searchResults = new List<SearchResult>();
            foreach (var channel in _eventTamperingResults.Keys)
            {
                int camNumber = GetCameraNumber(channel);
                List<SvrInterop.EventData> alarmEvents = _eventTamperingResults[channel];
                for (int row = 0; row < alarmEvents.Count - 1; row++)
                {
                    if (alarmEvents[row].AlarmType == SvrNotificationType.etLpsBlindCameraDetected &&
                        alarmEvents[row + 1].AlarmType == SvrNotificationType.etLpsBlindCameraRestored)
                    {
                        DateTime startTime = alarmEvents[row].EventTime;
                        DateTime start = startTime.ToLocalTime();
                        DateTime endTime = alarmEvents[row + 1].EventTime;
                        DateTime end = endTime.ToLocalTime();
                        SearchResult result = new SearchResult(start.ToLocalTime(), end.ToLocalTime(), Device, camNumber,
                            SearchResultType.Event)
                        {
                            Description = "Tampering"
                        };
                        searchResults.Add(result);
                        row++;
                    }
                }
            }
            return searchResults;
        }

        /// <summary>
        /// Same adjacent-pair scan, accepting two kinds: alarm signal lost then restored, and dry
        /// contact activated then restored. A loss followed by a dry-contact restore is not paired.
        /// </summary>
        private List<SearchResult> ProcessAlarmSearchResults()
        {
            List<SearchResult> searchResults = new List<SearchResult>();
            foreach (var channel in _alarmResults.Keys)
            {
                int camNumber = GetCameraNumber(channel);
                List<SvrInterop.EventData> alarmEvents = _alarmResults[channel];
                for (int row = 0; row < alarmEvents.Count - 1; row++)
                {
                    if((alarmEvents[row].AlarmType == SvrNotificationType.etAlarmSignalLost &&
                        alarmEvents[row + 1].AlarmType == SvrNotificationType.etAlarmSignalRestored) || 
                        (alarmEvents[row].AlarmType == SvrNotificationType.etDryContactActivated &&
                        alarmEvents[row + 1].AlarmType == SvrNotificationType.etDryContactRestored))
                    {
                        DateTime alarmStartTime = alarmEvents[row].EventTime;
                        DateTime alarmStart = alarmStartTime.ToLocalTime();
                        DateTime alarmEndTime = alarmEvents[row + 1].EventTime;
                        DateTime alarmEnd = alarmEndTime.ToLocalTime();

                        searchResults.Add(new SearchResult(alarmStart.ToLocalTime(), alarmEnd.ToLocalTime(),
                            Device, camNumber, SearchResultType.Alarms));
                        // Skips the restore row that closed this interval.
                        row++;
                    }
                }
            }
            return searchResults;
        }

        /// <summary>
        /// Same adjacent-pair scan for video signal lost followed directly by restored. An
        /// unmatched loss at the end of a channel's list yields no interval.
        /// </summary>
        private List<SearchResult> ProcessVideolossSearchResults()
        {

            List<SearchResult> searchResults = new List<SearchResult>();

            foreach (var channel in _videolossResults.Keys)
            {
                int camNumber = GetCameraNumber(channel);
                List<SvrInterop.EventData> alarmEvents = _videolossResults[channel];
                for (int row = 0; row < alarmEvents.Count - 1; row++)
                {
                    if (alarmEvents[row].AlarmType == SvrNotificationType.etVideoSignalLost &&
                        alarmEvents[row + 1].AlarmType == SvrNotificationType.etVideoSignalRestored)
                    {
                        DateTime videoLossStartTime = alarmEvents[row].EventTime;
                        DateTime videoLossStart = videoLossStartTime.ToLocalTime();
                        DateTime videoLossEndTime = alarmEvents[row + 1].EventTime;
                        DateTime videoLossEnd = videoLossEndTime.ToLocalTime();

                        searchResults.Add(new SearchResult(videoLossStart.ToLocalTime(), videoLossEnd.ToLocalTime(),
                            Device, camNumber, SearchResultType.VideoLoss));
                        // Skips the restore row that closed this interval.
                        row++;
                    }
                }
            }

            return searchResults;
        }

        /// <summary>
        /// Maps a device channel id to the configured camera number, or -1 if no camera has that
        /// channel. Callers keep results even when the number is -1.
        /// </summary>
        private int GetCameraNumber(int channelId)
        {
            var camera = GetCameraByChannelId(channelId);
            return camera == null ? -1 : camera.Number;
        }
        #endregion //Process Search Results

        #endregion //Methods
    }
}
