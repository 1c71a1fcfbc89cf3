/*
 * Defines how one exception type is reported: five notification flags, the exception code, an
 * alarm output byte array, and an accessor taking a camera number for triggering an alarm output.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  public interface INET_DVR_EXCEPTION_INFO
  {
    bool FullScreenNotification { get; set; }

    bool BuzzerNotification { get; set; }

    bool UploadToClientNotification { get; set; }

    bool TriggerNotification { get; set; }

    bool EmailNotification { get; set; }

    /// <summary>
    /// 异常类型
    /// </summary>
    uint ExceptionType { get; set; }

    byte[] AlarmOutput { get; set; }

    bool GetTriggerAlarmOutput(int cameraNumber);
    void SetTriggerAlarmOutput(int cameraNumber,bool triggerAlarm1Out);
  }
}
