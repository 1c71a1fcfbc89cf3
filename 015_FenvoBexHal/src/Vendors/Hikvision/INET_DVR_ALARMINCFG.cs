/*
 * Defines the contract for one alarm input: its type and name, its reaction flags, the channels it
 * records, and PTZ preset, cruise and track actions held as parallel byte arrays. It also holds
 * the alarm outputs, the exception type and an audio file index. Schedules are exposed both as the
 * whole AlarmTime array and per day.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  public interface INET_DVR_ALARMINCFG
  {
    byte AlarmType { get; set; }
    byte IfActOnAlarm { get; set; }
    NET_DVR_SCHEDTIME[] AlarmTime { get; set; }
    byte[] RecordChannel { get; set; }
    string AlarmInName { get; set; }
    bool IsFullScreenNotification { get; set; }
    bool IsBuzzerNotification { get; set; }
    bool IsUploadToClientNotification { get; set; }
    bool IsTriggerNotification { get; set; }
    byte[] IfEnablePresetPoints { get; set; }
    byte[] PtzPresetPoint { get; set; }
    byte[] IfCruiseSequence { get; set; }
    byte[] CruiseSequenceNumber { get; set; }
    byte[] IfPtzTrackCruise { get; set; }
    byte[] PtzTrackCruiseNumber { get; set; }
    uint ExceptionType { get; set; }
    byte[] AlarmOutput { get; set; }
    /// <summary>
    /// 定时响应语音文件序列号  
    /// </summary>
    byte PlayAlarmAudioFile { get; set; }

    /// <summary>
    /// The out parameter means the implementation assigns a new array for the given day instead of
    /// filling one the caller supplies.
    /// </summary>
    void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods);
    void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods);


  }
}
