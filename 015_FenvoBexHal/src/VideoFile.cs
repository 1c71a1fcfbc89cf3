/*
 * Holds the details of one recorded video file: its start and end times, path, encryption flag,
 * camera numbers, frame rate and application data. Each property reads and writes its own backing
 * field with no checks.
 */
using System;


namespace FenvoBex.Hal
{
    public class VideoFile
    {
        DateTime _startTime;
        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        DateTime _endTime;
        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        string _filepath;
        public string Filepath
        {
            get { return _filepath; }
            set { _filepath = value; }
        }
        bool _isEncrypted;
        public bool IsEncrypted
        {
            get { return _isEncrypted; }
            set { _isEncrypted = value; }
        }
        /// <summary>
        /// The getter returns the stored array itself, so changing its elements changes this
        /// object; it is null until set.
        /// </summary>
        int[] _cameraNumbers;
        public int[] CameraNumbers
        {
            get { return _cameraNumbers; }
            set { _cameraNumbers = value; }
        }

        float _frameRate;
        public float FrameRate
        {
            get { return _frameRate; }
            set { _frameRate = value; }
        }

        string _applicationData;
        public String ApplicationData
        {
            get { return _applicationData; }
            set { _applicationData = value; }
        }
    };
}
