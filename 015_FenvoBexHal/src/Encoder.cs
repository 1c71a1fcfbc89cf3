/*
 * Models an encoder device that holds a reference to its parent device, a list of camera numbers
 * and a video standard, each behind a plain read-write property. The only computed value is its
 * number, which comes from its position under the parent.
 */
using System;
using System.Collections.Generic;

namespace FenvoBex.Hal
{
    /// <summary>
    /// FSの録画デバイスを表します。
    /// </summary>
    public class Encoder : Device
    {
        #region Field

        private Device _parent;
        private List<int> _cameraNumbersUsed;
        private VideoStandard _videoStandard;

        #endregion

        #region Property

        /// <summary>
        /// このカメラを含むデバイスを取得または設定します。
        /// </summary>
        public Device ParentDevice
        {
            get { return _parent; }
            set { _parent = value; }
        }
        /// <summary>
        /// デバイスの番号を取得します。
        /// </summary>
        public int Number
        {
            // Computed on each read rather than stored: it is -1 while no parent is set, otherwise
            // this instance's index within the parent's Encoders, so reordering or removing
            // entries there changes it.
            get { return _parent == null ? -1 : _parent.Encoders.IndexOf(this); }
        }

        /// <summary>
        /// ロール状態が"MC"のPVEプロパティのカメラIDのリストを取得または設定します。
        /// </summary>
        public List<int> CameraNumbersUsed
        {
            get { return _cameraNumbersUsed; }
            set { _cameraNumbersUsed = value; }
        }

        /// <summary>
        /// FSの映像規格を取得または設定します。
        /// </summary>
        public VideoStandard VideoStandard
        {
            get { return _videoStandard; }
            set { _videoStandard = value; }
        }

        #endregion
    }
}
