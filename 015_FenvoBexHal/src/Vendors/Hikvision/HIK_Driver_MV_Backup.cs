/*
 * Plain data holders for the driver. VideoExportData gathers what one export needs: a size limit,
 * the videos, progress state, and the destination and source files. VideoExportState records the
 * current download sync structure, file path and file number. MetadataRequestParams bundles a
 * video, its metadata settings and a time window.
 */
using System.Collections.Generic;
using System;


namespace FenvoBex.Hal.Vendors.Hikvision
{
    #region VideoExport

    public class VideoExportData
    {
        public uint MaxSize;
        public List<Video> Videos = new List<Video>();
        public VideoExportState ExportState = new VideoExportState();

        /// <summary>
        /// NextSourceFilepaths below starts null, unlike these members, so a queue must be assigned
        /// before anything is enqueued.
        /// </summary>
        public VideoFile VideoFile = new VideoFile();
        public VideoFile SourceVideoFile = new VideoFile();
        // The files the clip goes on in after SourceVideoFile, in turn (a recording the drive wrote into several files).
        public Queue<string> NextSourceFilepaths;
    }

    public class VideoExportState
    {
        public NET_MV_DOWNLOAD_MULTI_OFFSET CurrentExportSync;
        public string FilePath = string.Empty;

        public uint FileNo;
    }

    #endregion VideoExport

    #region Metadata

    internal class MetadataRequestParams
    {
        public Video Video;
        public List<MetadataSettings> Settings;
        public DateTime StartTime;
        public DateTime EndTime;

        public MetadataRequestParams(Video video, List<MetadataSettings> metadataSettings, DateTime startTime, DateTime endTime)
        {
            Video = video;
            Settings = metadataSettings;
            StartTime = startTime;
            EndTime = endTime;
        }
    }

    #endregion Metadata
}
