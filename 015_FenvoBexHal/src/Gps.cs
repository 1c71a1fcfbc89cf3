/*
 * Holds one GPS reading: location, acceleration, optional direction and speed, a vehicle ID and
 * the time of the last watermark error. The constructor sets every value once and the properties
 * only expose getters, so a changed reading needs a new instance.
 */
using System;

namespace FenvoBex.Hal
{
    /// <summary>
    /// GPSデータを保持します
    /// </summary>
    public class Gps
    {
        #region Field

        private PointD _location;
        private Acceleration _acceleration;
        /// <summary>
        /// Direction and speed are nullable, so a reading can be built without them, and callers
        /// must check HasValue before using either one.
        /// </summary>
        private float? _direction;
        private float? _speed;
        private string _vehicleId;
        private DateTime _lastWaterMarkErrorTime;

        #endregion

        #region Property

        /// <summary>
        /// 国土測地座標系の位置を取得します。
        /// </summary>
        public PointD Location
        {
            get { return _location; }
        }

        /// <summary>
        /// 加速度情報を取得します。
        /// </summary>
        public Acceleration Acceleration
        {
            get { return _acceleration; }
        }

        /// <summary>
        /// 向きを取得します。
        /// </summary>
        public float? Direction
        {
            get { return _direction; }
        }

        /// <summary>
        /// 速度を取得します。
        /// </summary>
        public float? Speed
        {
            get { return _speed; }
        }

        /// <summary>
        /// 車両IDを取得します。
        /// </summary>
        public string VehicleId
        {
            get { return _vehicleId; }
        }

        /// <summary>
        /// 最終WaterMarkエラー時間を取得します。
        /// </summary>
        public DateTime LastWaterMarkErrorTime
        {
            get { return _lastWaterMarkErrorTime; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Stores each argument exactly as given with no checks, so a null vehicle ID passes
        /// straight through to the VehicleId getter.
        /// </summary>
        public Gps(PointD location, Acceleration acceleration, float? direction, float? speed, string vehicleId, DateTime lastWaterMarkErrorTime)
        {
            _location = location;
            _acceleration = acceleration;
            _direction = direction;
            _speed = speed;
            _vehicleId = vehicleId;
            _lastWaterMarkErrorTime = lastWaterMarkErrorTime;
        }

        #endregion
    }
}
