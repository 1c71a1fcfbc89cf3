using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Driver of a hard drive taken out of an MV7000/MV7001 and attached to this computer (a
    /// caddy). Device.Address is the drive's folder. There is no login: the recordings are found
    /// with the hard drive file SDK (HikvisionMvHardDriveInterop) and are played and exported as
    /// local files by the mobile recorder driver.
    /// </summary>
    internal partial class Mv7000HardDriveCaddyDriver : HikvisionMvDriver
    {
        /// <summary>
        /// Time format of the start and stop times in HDFIND_DATA.
        /// </summary>
        private const string HdFileTimeFormat = "yyyyMMddHHmmss";

        public Mv7000HardDriveCaddyDriver(Device device)
            : base(device)
        {
        }

        /// <summary>
        /// The caddy is connected when its folder exists; the recorder's cameras are added once.
        /// </summary>
        public override void ConnectSync()
        {
            CancelEventArgs ce = new CancelEventArgs();
            FireDeviceConnecting(Device, ConnectionType.CommandAndControl, ce);
            if (ce.Cancel)
            {
                return;
            }

            if (!Directory.Exists(Device.Address))
            {
                throw new HalException(string.Format(CoordinatorText.GetText(TextId.HikvisionCommonCouldNotConnectToDevice), Device.Title));
            }

            if (Device.Cameras.Count == 0)
            {
                AddDefaultCameras(Device.Capabilities.MaxNumberOfCameras);
                AddDefaultCameraData();
                // Numbered as their slots (the drive's channels from 0), as the clip cut from a drive file names them.
                Device.Cameras.ForEach(camera => camera.Number = camera.Slot);
            }
            Device.CamerasFoundInDevice = Device.Cameras.Count;

            _isConnected = true;
            FireDeviceConnected(Device, ConnectionType.CommandAndControl);
        }

        /// <summary>
        /// Starts a search of the recordings of one camera (zero-based) on the drive.
        /// </summary>
        protected override void MvFindFile(int camera, uint searchCommand)
        {
            if (_searchHandle > -1)
            {
                FireException(new Exception("Previous search in progress"));
            }

            _searchHandle = FindFile(camera, (int)searchCommand,
                _searchRequest.FromDate < new DateTime(1980, 1, 1) ? DateTime.Now.AddYears(-10) : _searchRequest.FromDate,
                _searchRequest.ToDate == DateTime.MaxValue ? DateTime.Now : _searchRequest.ToDate);
            if (_searchHandle < 0)
            {
                FireLogInfo("HD_FILE_FindFile failed for camera " + (camera + 1));
            }
        }

        /// <summary>
        /// Opens a search of the drive's recordings of one camera (zero-based) in a period: its handle, or below 0.
        /// </summary>
        private int FindFile(int camera, int searchCommand, DateTime from, DateTime to)
        {
            DvrTime startTime = new DvrTime();
            startTime.Set(from);
            DvrTime stopTime = new DvrTime();
            stopTime.Set(to);

            IntPtr startPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DvrTime)));
            IntPtr stopPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DvrTime)));
            try
            {
                Marshal.StructureToPtr(startTime, startPtr, false);
                Marshal.StructureToPtr(stopTime, stopPtr, false);
                return HikvisionMvHardDriveInterop.HD_FILE_FindFile(Device.Address, camera + 1, searchCommand, startPtr, stopPtr);
            }
            finally
            {
                Marshal.FreeHGlobal(startPtr);
                Marshal.FreeHGlobal(stopPtr);
            }
        }

        /// <summary>
        /// Adds the next recording found to the search results; false when there is no more.
        /// </summary>
        protected override bool MvFindNextFile(int camera)
        {
            if (_searchHandle < 0)
            {
                return false;
            }

            IntPtr findDataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HDFIND_DATA)));
            try
            {
                var result = (HikvisionMvHardDriveInterop.HDFileErrorCode)HikvisionMvHardDriveInterop.HD_FILE_FindNextFile(_searchHandle, findDataPtr);
                if (result != HikvisionMvHardDriveInterop.HDFileErrorCode.HD_FILE_SUCCESS)
                {
                    if (result != HikvisionMvHardDriveInterop.HDFileErrorCode.HD_FILE_ERROR_NO_MORE_FILES)
                    {
                        FireLogWarning("HD_FILE_FindNextFile failed: " + result);
                    }
                    MvFindClose();
                    return false;
                }

                HDFIND_DATA findData = (HDFIND_DATA)Marshal.PtrToStructure(findDataPtr, typeof(HDFIND_DATA));
                DateTime start = DateTime.ParseExact(findData.FileStartTime, HdFileTimeFormat, CultureInfo.InvariantCulture);
                DateTime stop = DateTime.ParseExact(findData.FileStopTime, HdFileTimeFormat, CultureInfo.InvariantCulture);
                // The caddy's cameras are numbered from 0 (AddDefaultCameras), as the search loop's index.
                _searchResults.Add(new SearchResult(start, stop, Device, camera, SearchResultType.NormalVideo,
                    _searchResultDescription, Path.Combine(Device.Address, findData.FileName), "", findData.FileSize));
                return true;
            }
            finally
            {
                Marshal.FreeHGlobal(findDataPtr);
            }
        }

        /// <summary>
        /// Exports from the drive: the recording files holding the first camera's recordings in the range (the
        /// recorder writes its cameras into one file, and goes on in the next) are cut in turn to the videos' cameras
        /// and the range, as a hard drive file played here is (ExportClip). No recording there: no video.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filepath, DateTime startTime, DateTime endTime, string state, uint maxFileSize, string applicationData)
        {
            if (videos.Length == 0)
            {
                return;
            }
            List<string> sources = new List<string>();
            int find = FindFile(videos[0].Camera.Number, 0xff, startTime, endTime);
            if (find >= 0)
            {
                IntPtr findDataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HDFIND_DATA)));
                try
                {
                    while (HikvisionMvHardDriveInterop.HD_FILE_FindNextFile(find, findDataPtr) == (int)HikvisionMvHardDriveInterop.HDFileErrorCode.HD_FILE_SUCCESS)
                    {
                        string source = Path.Combine(Device.Address, ((HDFIND_DATA)Marshal.PtrToStructure(findDataPtr, typeof(HDFIND_DATA))).FileName);
                        if (!sources.Contains(source))
                        {
                            sources.Add(source);
                        }
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(findDataPtr);
                    HikvisionMvHardDriveInterop.HD_FILE_FindClose(find);
                }
            }
            if (sources.Count == 0)
            {
                string message = string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime), startTime, endTime);
                FireCommandVideoFailed(videos[0], Command.ExportStart, message);
                FireException(new HalException(message, ErrorCode.NoVideo));
                return;
            }
            ExportVideo(videos, sources[0], filepath, startTime, endTime, applicationData, maxFileSize, sources.GetRange(1, sources.Count - 1).ToArray());
        }

        protected override void MvFindClose()
        {
            if (_searchHandle > -1)
            {
                HikvisionMvHardDriveInterop.HD_FILE_FindClose(_searchHandle);
                _searchHandle = -1;
            }
        }
    }
}
