/*
 * Keeps one camera name per index for a recording. The constructor's channel count only sets the
 * list's initial capacity, so the list starts empty.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionMvVideoRecording : VideoRecording
    {
        #region Fields

        protected List<string> _cameraNameList;

        #endregion

        public HikvisionMvVideoRecording(int chanelCount)
        {
            _cameraNameList = new List<string>(chanelCount);
        }

        #region Methods

        /// <summary>
        /// An index at or past the end of the list returns an empty string.
        /// </summary>
        public string GetCameraName(int idx)
        {
            string cameraName = string.Empty;
            if (idx < _cameraNameList.Count)
            {
                cameraName = _cameraNameList[idx];
            }

            return cameraName;
        }

        /// <summary>
        /// An index already in the list overwrites that entry. Any higher index appends at the end,
        /// so with two names stored, index 5 lands at index 2.
        /// </summary>
        public void SetCameraName(string cname, int idx)
        {
            if (idx < _cameraNameList.Count)
            {
                _cameraNameList[idx] = cname;
                return;
            }

            _cameraNameList.Add(cname);
        }

        #endregion
    }
}
