using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    ///  智能遮挡区域设置结构体
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_HIDEALARM_V30 : INET_DVR_SCHEDULES
    {
        /// <summary>
        /// 是否启动智能遮挡报警	
        /// </summary>
        public uint EnableHideAlarm;
        /// <summary>
        /// 智能遮挡区域坐标
        /// </summary>
        public Int16 HideAlarmTopLeftX;
        /// <summary>
        /// 智能遮挡区域坐标
        /// </summary>
        public Int16 HideAlamrTopLeftY;
        /// <summary>
        /// 智能遮挡区域坐标
        /// </summary>
        public Int16 HideAlarmWidth;
        /// <summary>
        /// 智能遮挡区域坐标
        /// </summary>
        public Int16 HideAlarmHeight;
        /// <summary>
        /// 异常和报警处理方式
        /// </summary>
        public NET_DVR_HANDLEEXCEPTION_V30 HideExceptionType;
        /// <summary>
        /// 布防时间
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public NET_DVR_SCHEDTIME[] AlarmTime;

        /// <summary>
        /// 获取每日报警时间
        /// </summary>
        /// <param name="day">第几天</param>
        /// <param name="periods">每天的报警时间</param>
        public void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods)
        {
            periods = new NET_DVR_SCHEDTIME[8];
            for (int i = 0; i < 8; i++)
            {
                // Each day owns 8 consecutive slots of the 64-entry AlarmTime, so day 2 reads
                // slots 16 to 23. Day must be 0 to 7 and AlarmTime allocated, or this throws.
                periods[i] = AlarmTime[day * 8 + i];
            }
        }

        /// <summary>
        /// 设置每日报警时间
        /// </summary>
        /// <param name="day">第几天</param>
        /// <param name="periods">每天的报警时间</param>
        public void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods)
        {
            for (int i = 0; i < 8; i++)
            {
                // Only the first 8 entries of periods are used. A shorter array throws after the
                // earlier slots are already overwritten.
                AlarmTime[day * 8 + i] = periods[i];
            }
        }

        /// <summary>
        /// 获取时间段个数
        /// </summary>
        /// <returns></returns>
        public int GetMaxTimeSegment()
        {
            // Must match the per-day stride of 8 used in GetSchedules and SetSchedules.
            return 8;
        }
    }
}
