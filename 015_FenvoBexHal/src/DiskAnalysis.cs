/*
 * Shows recorded clips for each camera of a device as horizontal tracks under a shared, zoomable
 * timeline. AddTracks sorts the search results by start time and files them into clip lists keyed
 * by camera number. When a compression threshold is given, it inserts gap clips between distant
 * clips and keeps only those gaps seen on every device camera. It then builds one
 * DiskAnalysisTrack per non-virtual camera. The timeline holds the visible range, and zoom clicks,
 * scrolling, resizing and SetVisibleStartEndTime all end in SetTrackRanges, which copies that
 * range to every track in _tracks. A double-click on a track raises TracksDoubleClicked with the
 * checked camera numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace FenvoBex.Hal
{
    public partial class DiskAnalysis : UserControl
    {
        /// <summary>
        /// Tolerance for matching gap clips across cameras: two gaps match only when their starts
        /// and their ends each differ by strictly less than this many minutes.
        /// </summary>
        private const int _timeGapRelaxRangeInMinutes = 3; //3 Minutes

        /// <summary>
        /// The legend labels stay hidden until AddTracks shows them according to the device's
        /// capability flags.
        /// </summary>
        public DiskAnalysis()
        {
            this.InitializeComponent();

            // ClearTracks sets this list back to null and AddTracks recreates it, so every reader
            // of _tracks has to allow for null.
            this._tracks = new SortedList<int, DiskAnalysisTrack>();
            this.LocalizeControls();
            this.DiskAnalysisLegendsDisplayHide();
        }

        /// <summary>
        /// Each coloured swatch label is paired with a text label. DiskAnalysisLegendsDisplay later
        /// sets the same pairs from the device flags.
        /// </summary>
        private void DiskAnalysisLegendsDisplayHide()
        {
            this.label2.Visible = false;
            this.labelAlarm.Visible = false;
            this.label5.Visible = false;
            this.labelEvent.Visible = false;
            this.label1.Visible = false;
            this.labelText.Visible = false;
            this.label9.Visible = false;
            this.labelVideoLoss.Visible = false;
            this.label7.Visible = false;
            this.labelRecorded.Visible = false;
            this.label10.Visible = false;
            this.labelMotion.Visible = false;
            this.label13.Visible = false;
            this.labelProtected.Visible = false;
            this.label15.Visible = false;
            this.labelUntagged.Visible = false;
            this.labelAccelerometerColor.Visible = false;
            this.labelAccelerometer.Visible = false;
        }

        /// <summary>
        /// Replaces the designer's default texts and tooltips with strings looked up through
        /// CoordinatorText.
        /// </summary>
        private void LocalizeControls()
        {
            this.toolTip.SetToolTip(this.labelZoomIn, CoordinatorText.GetText(TextId.DialogDiskAnalysisTooltipZoomIn));
            this.toolTip.SetToolTip(this.labelZoomOut, CoordinatorText.GetText(TextId.DialogDiskAnalysisTooltipZoomOut));
            this.toolTip.SetToolTip(this.labelZoomFit, CoordinatorText.GetText(TextId.DialogDiskAnalysisTooltipZoomFit));
            this.timeLine.toolTip.SetToolTip(this.timeLine.timeLineScrollbar, CoordinatorText.GetText(TextId.DialogDiskAnalysisTooltipZoomInstructions));

            this.labelZoom.Text = CoordinatorText.GetText(TextId.DialogDiskAnalysisLabelZoom);
            this.labelAlarm.Text = CoordinatorText.GetText(TextId.DialogDiskAnalysisLabelAlarm);
            this.labelEvent.Text = CoordinatorText.GetText(TextId.DialogDiskAnalysisLabelEvent);
            this.labelText.Text = CoordinatorText.GetText(TextId.DialogDiskAnalysisLabelText);
            this.labelVideoLoss.Text = CoordinatorText.GetText(TextId.DialogDiskAnalysisLabelVideoLoss);
            this.labelRecorded.Text = CoordinatorText.GetText(TextId.DialogDiskAnalysisLabelRecorded);
            this.labelMotion.Text = CoordinatorText.GetText(TextId.DialogDiskAnalysisLabelMotion);
            this.labelProtected.Text = CoordinatorText.GetText(TextId.DialogDiskAnalysisLabelProtected);
            this.labelUntagged.Text = CoordinatorText.GetText(TextId.DialogDiskAnalysisLabelUntagged);
        }

        /// <summary>
        /// Comparison for List.Sort. A null result sorts before any non-null one, so nulls collect
        /// at the front, and non-null results are ordered by StartTime alone.
        /// </summary>
        private int CompareByTime(SearchResult a, SearchResult b)
        {
            if (a == null && b == null)
            {
                return 0;
            }
            if (a == null)
            {
                return -1;
            }
            if (b == null)
            {
                return 1;
            }
            return a.StartTime.CompareTo(b.StartTime);
        }

        /// <summary>
        /// Clears all the existing tracks.
        /// </summary>
        public void ClearTracks()
        {
            // Any exception thrown while disposing is caught and ignored, so _tracks is left in
            // whatever state it had reached.
            try
            {
                if (this._tracks == null)
                    return;

                // Keys[i] gives the i-th key in ascending order. Setting the value to null does
                // not change Count, so the index loop stays valid.
                for (int i = 0; i < _tracks.Count; i++)
                {
                    int key = this._tracks.Keys[i];

                    this._tracks[key].Dispose();

                    // ClearTracks disposes the tracks but does not remove them from panelTracks;
                    // AddTracks clears that panel itself.
                    this._tracks[key] = null;
                }

                // After clearing, the field becomes null, so SetTrackRanges and
                // TrackCheckBoxesVisible return early until the next AddTracks recreates the list.
                this._tracks.Clear();
                if (this._tracks != null)
                    this._tracks = null;
            }
            catch { }
        }

        /// <summary>
        /// Add tracks with all default times.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="searchResults">The search results.</param>
        public void AddTracks(Device device, List<SearchResult> searchResults, int compressedTimeDays)
        {
            // Legends are updated before the early return below, so a device with no cameras still
            // shows its legends.
            this.DiskAnalysisLegendsDisplay(device);

            this._device = device;

            // Only the panel is emptied here. DoAddTracks calls _tracks.Add, which throws on a
            // duplicate camera number, so earlier tracks must be removed with ClearTracks before
            // the same cameras are added again.
            this.panelTracks.Controls.Clear();
            if (this._tracks == null)
                this._tracks = new System.Collections.Generic.SortedList<int, DiskAnalysisTrack>();

            // With no cameras and no encoders, the timeline is disabled and searchResults is left
            // untouched. _device has already been replaced by then.
            if (device.Cameras.Count == 0 && device.Encoders.Count == 0)
            {
                this.timeLine.Enabled = false;
                return;
            }

            // Sorts the caller's list in place. AddTimeGapClip compares each result with the last
            // clip stored for its camera, and that is the previous clip in time only because
            // results arrive in start order.
            searchResults.Sort(this.CompareByTime);

            // One clip list per non-virtual camera number, first from device.Cameras and then from
            // encoder cameras. Dictionary.Add throws if two cameras share a number.
            var dictionaryTrackClips = new Dictionary<int, List<TrackClip>>();

            for (int i = 0; i < device.Cameras.Count; i++)
            {
                if (device.Cameras[i].IsVirtualStream == false)
                {
                    var cameraId = device.Cameras[i].Number;
                    dictionaryTrackClips.Add(cameraId, new List<TrackClip>());
                }
            }

            foreach (var encoder in device.Encoders)
            {
                foreach (var camera in encoder.Cameras)
                {
                    if (camera.IsVirtualStream == false)
                    {
                        var cameraId = camera.Number;
                        dictionaryTrackClips.Add(cameraId, new List<TrackClip>());
                    }
                }
            }

            // With no results both ends stay at DateTime.MinValue, and the timeline range becomes
            // MinValue to MinValue.
            DateTime defaultMinTime = DateTime.MinValue;
            DateTime defaultMaxTime = DateTime.MinValue;

            if (searchResults.Count > 0)
            {
                // The minimum starts at the current time, so any earlier start lowers it. For
                // example, results 08:00–09:00 and 10:00–11:00 give a range of 08:00 to 11:00,
                // before pre/post widening.
                defaultMinTime = DateTime.Now;
                for (int i = 0; i < searchResults.Count; i++)
                {
                    var searchResult = searchResults[i];
                    if (searchResult != null)
                    {
                        // A number with no track is rewritten to -1 on the caller's SearchResult.
                        // This routes the result to every non-virtual device camera below.
                        if (!dictionaryTrackClips.ContainsKey(searchResult.CameraNumber))
                        {
                            searchResult.CameraNumber = -1;
                        }

                        // This runs before this result's start is moved back by PreDuration. The
                        // gap is measured from the previous stored clip's end, which already
                        // includes its post duration, to this result's unadjusted start.
                        if (compressedTimeDays > 0)
                        {
                            this.CheckTimeGap(dictionaryTrackClips, searchResult, compressedTimeDays);
                        }

                        if (searchResult.Type == SearchResultType.Alarms || searchResult.Type == SearchResultType.Event || searchResult.Type == SearchResultType.AccelerometerEvent)
                        {
                            /*
                             * For all event types except motion, adjust the start-end times with the pre-post durations to 
                             * capture the footage associated with event.
                             */
                            searchResult.StartTime -= searchResult.PreDuration;
                            searchResult.EndTime += searchResult.PostDuration;
                        }

                        // For a -1 result, this single TrackClip instance is added to several
                        // camera lists.
                        var trackClip = new TrackClip(searchResult.Type, searchResult.StartTime, searchResult.EndTime);

                        // The -1 branch walks device.Cameras only. Encoder camera tracks receive
                        // only results that carry their own camera number.
                        if (dictionaryTrackClips.ContainsKey(searchResult.CameraNumber))
                        {
                            dictionaryTrackClips[searchResult.CameraNumber].Add(trackClip);
                        }
                        else if (searchResult.CameraNumber == -1)
                        {
                            //when camera number is -1, it indicates all cameras of a device
                            //so if a cmaera number isn't available, add the result to all connected camera tracks
                            for (int y = 0; y < device.Cameras.Count; y++)
                            {
                                if (device.Cameras[y].IsVirtualStream == false)
                                {
                                    var cameraId = device.Cameras[y].Number;
                                    if (dictionaryTrackClips.ContainsKey(cameraId))
                                    {
                                        dictionaryTrackClips[cameraId].Add(trackClip);
                                    }
                                }
                            }
                        }

                        // The minimum and maximum use the widened times, so the timeline range
                        // covers the pre and post footage.
                        if (searchResult.StartTime < defaultMinTime)
                        {
                            defaultMinTime = searchResult.StartTime;
                        }

                        if (searchResult.EndTime > defaultMaxTime)
                        {
                            defaultMaxTime = searchResult.EndTime;
                        }

                        // Drops the reference in the caller's list. The list is cleared after the
                        // gap filtering anyway.
                        searchResults[i] = null;
                    }
                }
            }

            /*
             * Process to show the only TimeGap where the TimeGap was detected on all cameras within the limitation of a few minutes
             */
            if (compressedTimeDays > 0)
            {
                // Pools every clip from every camera list, including encoder cameras; the
                // predicate below keeps only TimeGap clips. Removals later touch only the
                // per-camera lists, never this pool, so a gap dropped from one camera still counts
                // when later cameras are checked.
                var allTimeGapTrackClips = new List<TrackClip>();
                foreach (var list in dictionaryTrackClips.Values)
                {
                    allTimeGapTrackClips.AddRange(list);
                }

                // Only device.Cameras are walked here, and the match count is compared with the
                // number of those that are not virtual streams. Encoder cameras' clips still feed
                // the pool through dictionaryTrackClips.Values.
                for (int y = 0; y < device.Cameras.Count; y++)
                {
                    if (device.Cameras[y].IsVirtualStream)
                        continue;

                    // Iterates over a copy because the loop removes from the camera's own list,
                    // and changing a List during foreach throws InvalidOperationException.
                    var trackClips = new List<TrackClip>(dictionaryTrackClips[device.Cameras[y].Number]);
                    foreach (var trackClip in trackClips)
                    {
                        if (trackClip.ClipType == TrackClipType.TimeGap)
                        {
                            // A TimeGap clip survives only when the number of TimeGap clips,
                            // across every camera's list, whose start and end both lie within
                            // _timeGapRelaxRangeInMinutes of its own start and end equals the
                            // number of non-virtual device.Cameras. For example, with 4 cameras
                            // and a gap from 10:00 to 20:00 found on only 3 of them (ends
                            // differing by up to 2 minutes), 3 != 4, so the gap is dropped from
                            // that camera's track.
                            var entries = allTimeGapTrackClips.Where(TimeGapClip => {

                                // The clip under test is itself in the pool and matches itself, so
                                // every count is at least 1. With a single non-virtual camera,
                                // every gap is kept.
                                var rt = true;

                                // checking if TimeGapClip.StartTime is within a certain minutes of trackClip.StartTime
                                if (TimeGapClip.StartTime > trackClip.StartTime ? TimeGapClip.StartTime.Subtract(trackClip.StartTime).TotalMinutes < _timeGapRelaxRangeInMinutes : trackClip.StartTime.Subtract(TimeGapClip.StartTime).TotalMinutes < _timeGapRelaxRangeInMinutes)
                                {
                                    // checking if TimeGapClip.EndTime is within a certain minutes of trackClip.EndTime
                                    if (TimeGapClip.EndTime > trackClip.EndTime ? TimeGapClip.EndTime.Subtract(trackClip.EndTime).TotalMinutes < _timeGapRelaxRangeInMinutes : trackClip.EndTime.Subtract(TimeGapClip.EndTime).TotalMinutes < _timeGapRelaxRangeInMinutes)
                                    {   
                                        rt = (TimeGapClip.ClipType == TrackClipType.TimeGap);
                                    }
                                    else
                                    {
                                        rt = false;
                                    }
                                }
                                else
                                {
                                    rt = false;
                                }

                                return rt;
                            }).ToList();

                            // The test is exact equality, so a count higher than the camera count
                            // also drops the gap.
                            if (entries.Count != device.Cameras.Count(c => !c.IsVirtualStream))
                            {
                                dictionaryTrackClips[device.Cameras[y].Number].Remove(trackClip);
                            }
                        }
                    }
                }
            }

            //make sure we clean this up
            searchResults.Clear();
            // Clear empties the caller's list. Assigning null only affects this local parameter.
            searchResults = null;

            //The tracks didnt' sort from background to foreground as per track number.
            for (int eachCamera = device.Cameras.Count - 1; eachCamera >= 0; eachCamera--)
            {
                // Walks from the last camera to the first. The order of Controls.Add, with each
                // track docked to the top, decides how the tracks stack on screen.
                if (device.Cameras[eachCamera].IsVirtualStream == false)
                {
                    DoAddTracks(device, dictionaryTrackClips, defaultMinTime, defaultMaxTime, eachCamera);
                }
            }

            foreach (var eachEncoder in device.Encoders)
            {
                for (int eachCamera = eachEncoder.Cameras.Count - 1; eachCamera >= 0; eachCamera--)
                {
                    if (eachEncoder.Cameras[eachCamera].IsVirtualStream == false)
                    {
                        DoAddTracks(eachEncoder, dictionaryTrackClips, defaultMinTime, defaultMaxTime, eachCamera);
                    }
                }
            }

            // Pads the timeline panel by the first track's name-checkbox width on the left and the
            // system scrollbar width on the right. This lines the timeline up with the tracks'
            // clip area.
            if (this._tracks.Count > 0)
            {
                int padding = this._tracks[this._tracks.Keys[0]].checkBoxTrackName.Width;
                int vertScrollBarWidth = SystemInformation.VerticalScrollBarWidth;

                this.panelTimeline.Padding = new System.Windows.Forms.Padding(padding, 0, vertScrollBarWidth, 0);
            }

            // The full range and the initial visible range are both the whole span. SetTrackRanges
            // then reads the visible range back from the timeline.
            this.timeLine.SetMinMaxTimeRange(defaultMinTime, defaultMaxTime);
            this.timeLine.SetVisibleStartEndTime(defaultMinTime, defaultMaxTime);

            this.SetTrackRanges();

            // Clearing the dictionary removes only its entries. The clip lists already handed to
            // each track stay intact.
            dictionaryTrackClips.Clear();
            if (dictionaryTrackClips != null)
                dictionaryTrackClips = null;
        }

        /// <summary>
        /// HasFlag is true only when every bit of the given Legends value is set in the device's
        /// DiskAnalysisLegends, and each swatch and its text follow the same flag.
        /// </summary>
        private void DiskAnalysisLegendsDisplay(Device device)
        {
            this.label2.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Alarms);
            this.labelAlarm.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Alarms);
            this.label5.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Event);
            this.labelEvent.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Event);
            this.label1.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Text);
            this.labelText.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Text);
            this.label9.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.VideoLoss);
            this.labelVideoLoss.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.VideoLoss);
            this.label7.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Recorded);
            this.labelRecorded.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Recorded);
            this.label10.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Motion);
            this.labelMotion.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Motion);
            this.label13.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Protected);
            this.labelProtected.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Protected);
            this.label15.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Untagged);
            this.labelUntagged.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Untagged);
            this.labelAccelerometerColor.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Accelerometer);
            this.labelAccelerometer.Visible = device.Capabilities.DiskAnalysisLegends.HasFlag(Legends.Accelerometer);
        }

        /// <summary>
        /// Indexes device.Cameras, so the encoder loop in AddTracks passes each encoder here in
        /// place of the device. The clip list is looked up by camera Number, and an absent number
        /// throws KeyNotFoundException.
        /// </summary>
        private void DoAddTracks(Device device, Dictionary<int, List<TrackClip>> trackClips, DateTime startTime, DateTime endTime, int i)
        {
            string s = device.Cameras[i].Title;
            int trackNumber = device.Cameras[i].Number;

            DiskAnalysisTrack track = new DiskAnalysisTrack(
                trackNumber,
                s,
                startTime,
                endTime,
                trackClips[trackNumber]);

            // New tracks take the current checkbox setting, so a value set before AddTracks still
            // applies.
            track.IsCheckBoxVisible = this.TrackCheckBoxesVisible;

            track.TrackMouseMove += new DiskAnalysisTrack.DiskAnalysisTrackTimeHandler(this.trackAnalysis_TrackMouseMove);
            track.TrackMouseLeave += new DiskAnalysisTrack.DiskAnalysisTrackHandler(this.trackAnalysis_TrackMouseLeave);
            track.TrackDoubleClicked += new DiskAnalysisTrack.DiskAnalysisTrackTimeHandler(this.trackAnalysis_TrackDoubleClicked);

            track.Dock = DockStyle.Top;
            // Starts with the full span. SetTrackRanges later replaces it with the timeline's
            // visible range.
            track.SetVisibleRange(startTime, endTime);
            this.panelTracks.Controls.Add(track);
            this._tracks.Add(track.TrackNumber, track);
        }

        /// <summary>
        /// Add tracks with no compressed time zones.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="searchResults"></param>
        public void AddTracks(Device device, List<SearchResult> searchResults)
        {
            // A value of -1 fails the compressedTimeDays > 0 checks, so no gap clips are added or
            // filtered.
            this.AddTracks(device, searchResults, -1);
        }

        /// <summary>
        /// For a -1 result, a gap is checked on each non-virtual camera of this.Device, which
        /// AddTracks has just set to _device. Encoder cameras are not included here.
        /// </summary>
        private void CheckTimeGap(Dictionary<int, List<TrackClip>> trackClips, SearchResult searchResult, int compressedTimeDays)
        {
            if (searchResult.CameraNumber != -1)
            {
                this.AddTimeGapClip(trackClips, searchResult.CameraNumber, searchResult, compressedTimeDays);
            }
            else
            {
                foreach (var camera in this.Device.Cameras)
                {
                    if (camera.IsVirtualStream == false)
                        this.AddTimeGapClip(trackClips, camera.Number, searchResult, compressedTimeDays);
                }
            }
        }

        /// <summary>
        /// Adds a gap clip when this result starts at least compressedTimeDays after the end of the
        /// camera's last clip. For example, with a threshold of 2 and a last clip ending at
        /// 12:00:00, a result starting at 12:00:00 two days later gives TotalDays = 2. The gap then
        /// runs from 12:00:01 to 11:59:59, one second inside each neighbour. An empty list gets no
        /// gap.
        /// </summary>
        private void AddTimeGapClip(Dictionary<int, List<TrackClip>> trackClips, int cameraNuber, SearchResult searchResult, int compressedTimeDays)
        {
            TrackClip oldTrack = null;

            if (trackClips[cameraNuber].Count > 0)
            {
                var cameraClips = trackClips[cameraNuber];
                oldTrack = cameraClips[cameraClips.Count - 1];

                if ((searchResult.StartTime - oldTrack.EndTime).TotalDays >= compressedTimeDays)
                {
                    // The caller appends the result's own clip after this gap, so the last clip is
                    // never a gap when the next result is checked.
                    trackClips[cameraNuber].Add(new TrackClipTimeGap(oldTrack.EndTime.AddSeconds(1), searchResult.StartTime.AddSeconds(-1)));
                }
            }
        }

        /// <summary>
        /// Carries the device, the time that was double-clicked and the camera numbers to open.
        /// </summary>
        public delegate void DateTimeCameraNumbersHandler(Device device, DateTime startTime, List<int> cameraNumbers);

        public event DateTimeCameraNumbersHandler TracksDoubleClicked;

        private void FireTracksDoubleClicked(Device device, DateTime startTime, List<int> cameraNumbers)
        {
            if (this.TracksDoubleClicked != null)
                this.TracksDoubleClicked(device, startTime, cameraNumbers);
        }

        /// <summary>
        /// Collects the checked tracks in ascending camera order, because SortedList values follow
        /// key order, and then appends the clicked track. If the clicked track is itself checked,
        /// its number appears twice; for example, with 1 and 3 checked and 3 clicked the list is 1,
        /// 3, 3.
        /// </summary>
        private void trackAnalysis_TrackDoubleClicked(DiskAnalysisTrack trackClicked, DateTime startTime)
        {
            List<int> checkedCameraNumbers = new List<int>();

            foreach (DiskAnalysisTrack track in this._tracks.Values)
            {
                if (track.IsChecked == true)
                    checkedCameraNumbers.Add(track.TrackNumber);
            }

            checkedCameraNumbers.Add(trackClicked.TrackNumber);

            this.FireTracksDoubleClicked(this._device, startTime, checkedCameraNumbers);
        }

        /// <summary>
        /// DateTime.MinValue means no mouse position. The designer also sets MouseTime to tick 0,
        /// which is the same value.
        /// </summary>
        private void trackAnalysis_TrackMouseLeave(DiskAnalysisTrack track)
        {
            this.timeLine.MouseTime = DateTime.MinValue;
        }

        private void trackAnalysis_TrackMouseMove(DiskAnalysisTrack track, DateTime time)
        {
            this.timeLine.MouseTime = time;
        }

        private void timeLine_TimeLineScrolled()
        {
            this.SetTrackRanges();
        }

        private void timeLine_TimeLineZoomChanged()
        {
            this.SetTrackRanges();
        }

        /// <summary>
        /// Copies the timeline's current visible range to every track and then repaints at once
        /// with Refresh.
        /// </summary>
        private void SetTrackRanges()
        {
            if (this._tracks == null)
                return;

            foreach (DiskAnalysisTrack track in this._tracks.Values)
            {
                track.SetVisibleRange(this.VisibleStartTime, this.VisibleEndTime);
            }

            this.Refresh();
        }

        /// <summary>
        /// Sets the time range displayed (can be set greater than recording time range).
        /// </summary>
        /// <param name="startTime">Start time to display.</param>
        /// <param name="endTime">End time to display.</param>
        public void SetVisibleStartEndTime(DateTime startTime, DateTime endTime)
        {
            this.timeLine.SetVisibleStartEndTime(startTime, endTime);

            // The tracks follow the new range at once, since SetTrackRanges reads it back from the
            // timeline.
            this.SetTrackRanges();
        }

        private void labelZoomIn_Click_1(object sender, EventArgs e)
        {
            this.timeLine.ZoomIn();
            // The tracks are updated after the timeline has applied its new zoom, since
            // SetTrackRanges reads the range from the timeline.
            this.SetTrackRanges();
        }

        private void labelZoomOut_Click_1(object sender, EventArgs e)
        {
            this.timeLine.ZoomOut();
            this.SetTrackRanges();
        }

        private void labelZoomFit_Click_1(object sender, EventArgs e)
        {
            this.DiskAnalysisZoomFit();
        }

        /// <summary>
        /// Public so a caller can fit the whole recording range without a click; the tracks follow
        /// the timeline.
        /// </summary>
        public void DiskAnalysisZoomFit()
        {
            this.timeLine.ZoomFit();
            this.SetTrackRanges();
        }

        /// <summary>
        /// Reapplies the current visible range after a size change, so the timeline recalculates
        /// for its new width, and then updates the tracks.
        /// </summary>
        private void DiskAnalysis_Resize(object sender, EventArgs e)
        {
            this.timeLine.SetVisibleStartEndTime(this.VisibleStartTime, this.VisibleEndTime);
            this.SetTrackRanges();
        }

        /// <summary>
        /// On the first paint only, scrolls the tracks panel back to the top. The flag is never
        /// reset, so later AddTracks calls do not scroll.
        /// </summary>
        private void DiskAnalysis_Paint(object sender, PaintEventArgs e)
        {
            if (_scrolledToTop)
                return;

            _scrolledToTop = true;
            this.panelTracks.AutoScrollPosition = new System.Drawing.Point(0, 0);
        }

        /// <summary>
        /// The full range set by AddTracks through SetMinMaxTimeRange.
        /// </summary>
        public DateTime RecordingStartTime
        {
            get
            {
                return this.timeLine.MinimumTime;
            }
        }

        public DateTime RecordingEndTime
        {
            get
            {
                return this.timeLine.MaximumTime;
            }
        }

        public DateTime VisibleStartTime
        {
            get
            {
                return this.timeLine.VisibleStartTime;
            }
        }

        public DateTime VisibleEndTime
        {
            get
            {
                return this.timeLine.VisibleEndTime;
            }
        }

        /// <summary>
        /// The setter stores the value and then updates existing tracks. DoAddTracks reads the
        /// stored value for new ones.
        /// </summary>
        public bool TrackCheckBoxesVisible
        {
            get
            {
                return this._trackCheckBoxesVisible;
            }
            set
            {
                this._trackCheckBoxesVisible = value;

                if (this._tracks == null)
                    return;

                foreach (DiskAnalysisTrack track in this._tracks.Values)
                {
                    track.IsCheckBoxVisible = value;
                }
            }
        }

        /// <summary>
        /// Holds DateTime.MinValue while the mouse is not over a track.
        /// </summary>
        public DateTime GetMouseTime
        {
            get
            {
                return this.timeLine.MouseTime;
            }
        }

        public Device Device 
        {
            get 
            {
                return this._device; 
            }
        }

        /// <summary>
        /// timeLine is disposed explicitly, but only when components is not null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                this.timeLine.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskAnalysis));
            this.panelTop = new System.Windows.Forms.Panel();
            this.tableLayoutPanelLegends = new System.Windows.Forms.TableLayoutPanel();
            this.labelUntagged = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.labelProtected = new System.Windows.Forms.Label();
            this.labelText = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelMotion = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelAlarm = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelRecorded = new System.Windows.Forms.Label();
            this.labelEvent = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelVideoLoss = new System.Windows.Forms.Label();
            this.labelZoomFit = new System.Windows.Forms.Label();
            this.ImageListZoom = new System.Windows.Forms.ImageList(this.components);
            this.labelZoomOut = new System.Windows.Forms.Label();
            this.labelZoomIn = new System.Windows.Forms.Label();
            this.labelZoom = new System.Windows.Forms.Label();
            this.panelTracks = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelTimeline = new System.Windows.Forms.Panel();
            this.labelAccelerometer = new System.Windows.Forms.Label();
            this.labelAccelerometerColor = new System.Windows.Forms.Label();
            this.timeLine = new DiskAnalysisTimeLine();
            this.panelTop.SuspendLayout();
            this.tableLayoutPanelLegends.SuspendLayout();
            this.panelTimeline.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.Control;
            this.panelTop.Controls.Add(this.tableLayoutPanelLegends);
            this.panelTop.Controls.Add(this.labelZoomFit);
            this.panelTop.Controls.Add(this.labelZoomOut);
            this.panelTop.Controls.Add(this.labelZoomIn);
            this.panelTop.Controls.Add(this.labelZoom);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(973, 44);
            this.panelTop.TabIndex = 1;
            // 
            // tableLayoutPanelLegends
            // 
            this.tableLayoutPanelLegends.ColumnCount = 19;
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanelLegends.Controls.Add(this.labelProtected, 13, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.labelText, 5, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.label13, 12, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.labelMotion, 11, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.label10, 10, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.labelAlarm, 1, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.label5, 2, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.label7, 8, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.labelRecorded, 9, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.labelEvent, 3, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.label9, 6, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.labelVideoLoss, 7, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.label15, 17, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.labelAccelerometerColor, 14, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.labelUntagged, 18, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.labelAccelerometer, 16, 0);
            this.tableLayoutPanelLegends.Controls.Add(this.label1, 4, 0);
            this.tableLayoutPanelLegends.Location = new System.Drawing.Point(167, 17);
            this.tableLayoutPanelLegends.Name = "tableLayoutPanelLegends";
            this.tableLayoutPanelLegends.RowCount = 1;
            this.tableLayoutPanelLegends.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLegends.Size = new System.Drawing.Size(803, 18);
            this.tableLayoutPanelLegends.TabIndex = 20;
            // 
            // labelUntagged
            // 
            this.labelUntagged.AutoEllipsis = true;
            this.labelUntagged.Location = new System.Drawing.Point(700, 0);
            this.labelUntagged.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelUntagged.Name = "labelUntagged";
            this.labelUntagged.Size = new System.Drawing.Size(69, 13);
            this.labelUntagged.TabIndex = 13;
            this.labelUntagged.Text = "Untagged";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Silver;
            this.label15.ImageIndex = 2;
            this.label15.Location = new System.Drawing.Point(682, 0);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(18, 14);
            this.label15.TabIndex = 12;
            // 
            // labelProtected
            // 
            this.labelProtected.AutoEllipsis = true;
            this.labelProtected.Location = new System.Drawing.Point(503, 0);
            this.labelProtected.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelProtected.Name = "labelProtected";
            this.labelProtected.Size = new System.Drawing.Size(68, 13);
            this.labelProtected.TabIndex = 15;
            this.labelProtected.Text = "Protected";
            // 
            // labelText
            // 
            this.labelText.AutoEllipsis = true;
            this.labelText.Location = new System.Drawing.Point(163, 0);
            this.labelText.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(50, 13);
            this.labelText.TabIndex = 19;
            this.labelText.Text = "Text";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.ImageIndex = 5;
            this.label13.Location = new System.Drawing.Point(485, 0);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(18, 14);
            this.label13.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.ImageIndex = 7;
            this.label1.Location = new System.Drawing.Point(145, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 14);
            this.label1.TabIndex = 18;
            // 
            // labelMotion
            // 
            this.labelMotion.AutoEllipsis = true;
            this.labelMotion.Location = new System.Drawing.Point(423, 0);
            this.labelMotion.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelMotion.Name = "labelMotion";
            this.labelMotion.Size = new System.Drawing.Size(59, 13);
            this.labelMotion.TabIndex = 17;
            this.labelMotion.Text = "Motion";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Orange;
            this.label10.ImageIndex = 1;
            this.label10.Location = new System.Drawing.Point(405, 0);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(18, 14);
            this.label10.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 14);
            this.label2.TabIndex = 4;
            // 
            // labelAlarm
            // 
            this.labelAlarm.AutoEllipsis = true;
            this.labelAlarm.Location = new System.Drawing.Point(18, 0);
            this.labelAlarm.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelAlarm.Name = "labelAlarm";
            this.labelAlarm.Size = new System.Drawing.Size(53, 13);
            this.labelAlarm.TabIndex = 5;
            this.labelAlarm.Text = "Alarm";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Yellow;
            this.label5.ImageIndex = 6;
            this.label5.Location = new System.Drawing.Point(74, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 14);
            this.label5.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Green;
            this.label7.ImageIndex = 3;
            this.label7.Location = new System.Drawing.Point(311, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 14);
            this.label7.TabIndex = 10;
            // 
            // labelRecorded
            // 
            this.labelRecorded.AutoEllipsis = true;
            this.labelRecorded.Location = new System.Drawing.Point(329, 0);
            this.labelRecorded.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelRecorded.Name = "labelRecorded";
            this.labelRecorded.Size = new System.Drawing.Size(73, 13);
            this.labelRecorded.TabIndex = 11;
            this.labelRecorded.Text = "Recorded";
            // 
            // labelEvent
            // 
            this.labelEvent.AutoEllipsis = true;
            this.labelEvent.Location = new System.Drawing.Point(92, 0);
            this.labelEvent.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelEvent.Name = "labelEvent";
            this.labelEvent.Size = new System.Drawing.Size(50, 13);
            this.labelEvent.TabIndex = 7;
            this.labelEvent.Text = "Event";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Blue;
            this.label9.ImageIndex = 0;
            this.label9.Location = new System.Drawing.Point(216, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 14);
            this.label9.TabIndex = 8;
            // 
            // labelVideoLoss
            // 
            this.labelVideoLoss.AutoEllipsis = true;
            this.labelVideoLoss.Location = new System.Drawing.Point(234, 0);
            this.labelVideoLoss.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelVideoLoss.Name = "labelVideoLoss";
            this.labelVideoLoss.Size = new System.Drawing.Size(74, 13);
            this.labelVideoLoss.TabIndex = 9;
            this.labelVideoLoss.Text = "Video Loss";
            // 
            // labelZoomFit
            // 
            this.labelZoomFit.ImageIndex = 0;
            this.labelZoomFit.ImageList = this.ImageListZoom;
            this.labelZoomFit.Location = new System.Drawing.Point(92, 13);
            this.labelZoomFit.Name = "labelZoomFit";
            this.labelZoomFit.Size = new System.Drawing.Size(25, 22);
            this.labelZoomFit.TabIndex = 3;
            this.toolTip.SetToolTip(this.labelZoomFit, "Zoom to fit");
            this.labelZoomFit.Click += new System.EventHandler(this.labelZoomFit_Click_1);
            // 
            // ImageListZoom
            // 
            this.ImageListZoom.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListZoom.ImageStream")));
            this.ImageListZoom.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListZoom.Images.SetKeyName(0, "DiskAnalysis_ZoomFit.png");
            this.ImageListZoom.Images.SetKeyName(1, "DiskAnalysis_ZoomIn.png");
            this.ImageListZoom.Images.SetKeyName(2, "DiskAnalysis_ZoomOut.png");
            // 
            // labelZoomOut
            // 
            this.labelZoomOut.ImageIndex = 2;
            this.labelZoomOut.ImageList = this.ImageListZoom;
            this.labelZoomOut.Location = new System.Drawing.Point(64, 13);
            this.labelZoomOut.Name = "labelZoomOut";
            this.labelZoomOut.Size = new System.Drawing.Size(25, 22);
            this.labelZoomOut.TabIndex = 2;
            this.toolTip.SetToolTip(this.labelZoomOut, "Zoom out");
            this.labelZoomOut.Click += new System.EventHandler(this.labelZoomOut_Click_1);
            // 
            // labelZoomIn
            // 
            this.labelZoomIn.ImageIndex = 1;
            this.labelZoomIn.ImageList = this.ImageListZoom;
            this.labelZoomIn.Location = new System.Drawing.Point(40, 13);
            this.labelZoomIn.Name = "labelZoomIn";
            this.labelZoomIn.Size = new System.Drawing.Size(25, 22);
            this.labelZoomIn.TabIndex = 1;
            this.labelZoomIn.Click += new System.EventHandler(this.labelZoomIn_Click_1);
            // 
            // labelZoom
            // 
            this.labelZoom.AutoSize = true;
            this.labelZoom.Location = new System.Drawing.Point(5, 18);
            this.labelZoom.Name = "labelZoom";
            this.labelZoom.Size = new System.Drawing.Size(34, 13);
            this.labelZoom.TabIndex = 0;
            this.labelZoom.Text = "Zoom";
            // 
            // panelTracks
            // 
            this.panelTracks.AutoScroll = true;
            this.panelTracks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTracks.Location = new System.Drawing.Point(0, 101);
            this.panelTracks.Name = "panelTracks";
            this.panelTracks.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.panelTracks.Size = new System.Drawing.Size(973, 320);
            this.panelTracks.TabIndex = 2;
            // 
            // panelTimeline
            // 
            this.panelTimeline.Controls.Add(this.timeLine);
            this.panelTimeline.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTimeline.Location = new System.Drawing.Point(0, 44);
            this.panelTimeline.Name = "panelTimeline";
            this.panelTimeline.Size = new System.Drawing.Size(973, 57);
            this.panelTimeline.TabIndex = 3;
            this.toolTip.SetToolTip(this.panelTimeline, "Hold down Ctrl and use the scroll wheel on your mouse to zoom.");
            // 
            // labelAccelerometer
            // 
            this.labelAccelerometer.AutoEllipsis = true;
            this.labelAccelerometer.Location = new System.Drawing.Point(592, 0);
            this.labelAccelerometer.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelAccelerometer.Name = "labelAccelerometer";
            this.labelAccelerometer.Size = new System.Drawing.Size(87, 13);
            this.labelAccelerometer.TabIndex = 20;
            this.labelAccelerometer.Text = "Accelerometer";
            // 
            // labelAccelerometerColor
            // 
            this.labelAccelerometerColor.BackColor = System.Drawing.Color.DarkOrange;
            this.labelAccelerometerColor.Location = new System.Drawing.Point(574, 0);
            this.labelAccelerometerColor.Margin = new System.Windows.Forms.Padding(0);
            this.labelAccelerometerColor.Name = "labelAccelerometerColor";
            this.labelAccelerometerColor.Size = new System.Drawing.Size(18, 14);
            this.labelAccelerometerColor.TabIndex = 21;
            // 
            // timeLine
            // 
            this.timeLine.BackColor = System.Drawing.SystemColors.Control;
            this.timeLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeLine.Location = new System.Drawing.Point(0, 0);
            this.timeLine.Margin = new System.Windows.Forms.Padding(0);
            this.timeLine.MouseTime = new System.DateTime(((long)(0)));
            this.timeLine.Name = "timeLine";
            this.timeLine.Padding = new System.Windows.Forms.Padding(3);
            this.timeLine.Size = new System.Drawing.Size(973, 57);
            this.timeLine.TabIndex = 0;
            this.timeLine.TimeLineZoomChanged += new DiskAnalysisTimeLine.UniversalHandler(this.timeLine_TimeLineZoomChanged);
            this.timeLine.TimeLineScrolled += new DiskAnalysisTimeLine.UniversalHandler(this.timeLine_TimeLineScrolled);
            // 
            // DiskAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelTracks);
            this.Controls.Add(this.panelTimeline);
            this.Controls.Add(this.panelTop);
            this.Name = "DiskAnalysis";
            this.Size = new System.Drawing.Size(973, 421);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DiskAnalysis_Paint);
            this.Resize += new System.EventHandler(this.DiskAnalysis_Resize);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.tableLayoutPanelLegends.ResumeLayout(false);
            this.panelTimeline.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelProtected;
        private System.Windows.Forms.Label labelUntagged;
        private System.Windows.Forms.Label labelRecorded;
        private System.Windows.Forms.Label labelVideoLoss;
        private System.Windows.Forms.Label labelEvent;
        private System.Windows.Forms.Label labelAlarm;
        private System.Windows.Forms.Label labelZoomFit;
        private System.Windows.Forms.Label labelZoomOut;
        private System.Windows.Forms.Label labelZoomIn;
        private System.Windows.Forms.Label labelZoom;
        private System.Windows.Forms.Panel panelTracks;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ImageList ImageListZoom;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelMotion;
        private System.Windows.Forms.Panel panelTimeline;
        private DiskAnalysisTimeLine timeLine;
        /// <summary>
        /// True by default, so tracks show their checkboxes unless a caller turns them off.
        /// </summary>
        private bool _trackCheckBoxesVisible = true;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLegends;
        /// <summary>
        /// Keyed by camera number, which is also each track's TrackNumber.
        /// </summary>
        private SortedList<int, DiskAnalysisTrack> _tracks;
        private Device _device;
        /// <summary>
        /// Set by the first paint; see DiskAnalysis_Paint.
        /// </summary>
        private bool _scrolledToTop = false;
        private System.Windows.Forms.Label labelAccelerometerColor;
        private System.Windows.Forms.Label labelAccelerometer;
    }
}
