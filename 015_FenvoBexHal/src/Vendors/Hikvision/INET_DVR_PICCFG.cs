/*
 * Defines one channel's picture configuration: image adjustments, overlays, privacy areas, and
 * three detection kinds (motion, video loss and hide). Each detection kind has its own schedule,
 * enable switch and set of reactions. The reaction members repeat one pattern per kind: Is/Enable
 * pairs for each notification, a per-output alarm trigger, and an audio file index. Only motion
 * adds FTP upload, record-channel triggers, sensitivity, target size and a scope.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  using System.Drawing;
  
  public interface INET_DVR_PICCFG
  {

    /// <summary>
    /// Each call returns the schedule object for one detection kind, which holds that kind's
    /// per-day periods and its segment maximum.
    /// </summary>
    INET_DVR_SCHEDULES GetPictureMotionSchedules();
    INET_DVR_SCHEDULES GetPictureVideoLossSchedules();
    INET_DVR_SCHEDULES GetPictureHideAlarmSchedules();

    uint VideoFormat { get; }

    bool IsMotionDetectionEnabled();
    void EnableMotionDetection(bool value);

    /// <summary>
    /// Sensitivity and target size are settable properties, while the image values below use
    /// Get/Set method pairs. Neither form limits the int range.
    /// </summary>
    int MotionSensitivity { get; set; }
    int TargetSize { get; set; }
    bool IsVideoLossEnabled();
    void EnableVideoLoss(bool value);
    int GetHideAlarm();
    void SetHideAlarm(int value);
    int GetBrightness();
    void SetBrightness(int value);
    int GetContrast();
    void SetContrast(int value);
    int GetSaturation();
    void SetSaturation(int value);
    int GetHue();
    void SetHue(int value);
    int GetPrivacyMask();
    void SetPrivacyMask(int value);
    bool IsMotionFullScreenNotification();
    void EnableMotionFullScreenNotification(bool value);
    bool IsMotionBuzzerNotification();
    void EnableMotionBuzzerNotification(bool value);
    bool IsMotionUploadToClientNotification();
    void EnableMotionUploadToClientNotification(bool value);
    bool IsMotionEmailNotification();
    void EnableMotionEmailNotification(bool value);
    bool IsMotionTriggerNotification();
    void EnableMotionTriggerNotification(bool value);

    /// <summary>
    /// Takes an alarm output index; EnableMotionTriggerAlarmOutput further down is the writing
    /// counterpart.
    /// </summary>
    bool HasMotionTriggerAlarmOutput(int output);
    bool IsMotionUploadToFTPNotification();
    void EnableMotionUploadToFTPNotification(bool value);
    bool IsMotionPlayAudioNotification();
    void EnableMotionPlayAudioNotification(bool value);
    byte MotionTriggerAlarmAudioFile { get; set; }
    bool IsVLossFullScreenNotification();
    void EnableVLossFullScreenNotification(bool value);
    bool IsVLossBuzzerNotification();
    void EnableVLossBuzzerNotification(bool value);
    bool IsVLossUploadToClientNotification();
    void EnableVLossUploadToClientNotification(bool value);
    bool IsVLossEmailNotification();
    void EnableVLossEmailNotification(bool value);
    bool IsVLossTriggerNotification();
    void EnableVLossTriggerNotification(bool value);


    bool HasVLossTriggerAlarmOutput(int output);
    bool IsVLossPlayAudioNotification();
    void EnableVLossPlayAudioNotification(bool value);
    byte VLossTriggerAlarmAudioFile { get; set; }
    bool IsHideFullScreenNotification();
    void EnableHideFullScreenNotification(bool value);
    bool IsHideBuzzerNotification();
    void EnableHideBuzzerNotification(bool value);
    bool IsHideUploadToClientNotification();
    void EnableHideUploadToClientNotification(bool value);
    bool IsHideEmailNotification();
    void EnableHideEmailNotification(bool value);
    bool IsHideTriggerNotification();
    void EnableHideTriggerNotification(bool value);

    bool HasHideTriggerAlarmOutput(int output);
    bool IsHidePlayAudioNotification();
    void EnableHidePlayAudioNotification(bool value);
    /// <summary>
    /// Audio file index for the hide kind; it is named Tampering while its sibling members use
    /// Hide.
    /// </summary>
    byte TamperingTriggerAlarmAudioFile { get; set; }

    /// <summary>
    /// Channel name
    /// </summary>
    string ChannelName { get; set; }
    bool ShowCameraTitle { get; set; }
    bool ShowDateTime { get; set; }
    int DateTimeDisplaySetting { get; set; }

    uint DateTimeFormat { get; set; }

    /// <summary>
    /// Privacy zones form a PictureConfigShelter array, separate from the single rectangle of
    /// GetPrivacyArea and the int of GetPrivacyMask.
    /// </summary>
    PictureConfigShelter[] PrivacyZones { get; set; }

    void EnableMotionTriggerAlarmOutput(int alarmOuput, bool value);

    /// <summary>
    /// Marks whether motion triggers recording on a channel, and IsMotionTriggerRecordChannel reads
    /// the value back.
    /// </summary>
    void SetMotionRecordChannel(int channel, bool value);

    bool IsMotionTriggerRecordChannel(int channel);

    void EnableVLossTriggerAlarmOutput(int alarmOutput, bool value);

    void EnableHideTriggerAlarmOutput(int alarmOutput, bool value);

    /// <summary>
    /// The motion scope is exchanged as a raw byte array whose layout the interface does not fix.
    /// </summary>
    byte[] GetMotionScope();
    void SetMotionScope(byte[] motionScope);

    Rectangle GetHideAlarmArea();
    void SetHideAlarmArea(Rectangle rect);

    Rectangle GetPrivacyArea();
    void SetPrivacyArea(Rectangle area);
  }
}
