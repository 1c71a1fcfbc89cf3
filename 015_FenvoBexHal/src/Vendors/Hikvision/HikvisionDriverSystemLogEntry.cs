/*
 * Holds one record of nine values (an integer id, a timestamp and seven strings), each read and
 * written through a property over its own private field, with no checks or conversion.
 */
using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{

    public class HikvisionDriverSystemLogEntry
    {

        #region > Properties <
        /// <summary>
        /// Any int, including zero, negatives or duplicates, is stored as given.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public string MajorType
        {
            get { return _majorType; }
            set { _majorType = value; }
        }

        public string MinorType
        {
            get { return _minorType; }
            set { _minorType = value; }
        }

        /// <summary>
        /// Kept as text, so the value is never parsed as a number.
        /// </summary>
        public string CameraNumber
        {
            get { return _cameraNumber; }
            set { _cameraNumber = value; }
        }

        public string RemoteUser
        {
            get { return _remoteUser; }
            set { _remoteUser = value; }
        }

        public string RemoteHost
        {
            get { return _remoteHost; }
            set { _remoteHost = value; }
        }

        public string LocalUser
        {
            get { return _localUser; }
            set { _localUser = value; }
        }

        public string Info
        {
            get { return _info; }
            set { _info = value; }
        }
        #endregion

        #region > Fields <
        /// <summary>
        /// Until a setter runs, the fields read as zero, DateTime.MinValue and null for each
        /// string.
        /// </summary>
        private int _id;
        private DateTime _date;
        private string _majorType;
        private string _minorType;
        private string _cameraNumber;
        private string _remoteUser;
        private string _remoteHost;
        private string _localUser;
        private string _info;
        #endregion
    }
}
