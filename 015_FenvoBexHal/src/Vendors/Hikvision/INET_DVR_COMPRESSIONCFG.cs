/*
 * Groups five compression settings, one each for record, time-lapse, event, network and alarm
 * streams. Each is read and replaced as a whole INET_DVR_COMPRESSION_INFO through a getter and
 * setter pair.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  public interface INET_DVR_COMPRESSIONCFG
  {

    INET_DVR_COMPRESSION_INFO GetRecordParam();
    void SetRecordParam(INET_DVR_COMPRESSION_INFO param);

    INET_DVR_COMPRESSION_INFO GetTimelapseParam();
    void SetTimelapseParam(INET_DVR_COMPRESSION_INFO param);

    INET_DVR_COMPRESSION_INFO GetEventRecordingParam();
    void SetEventRecordingParam(INET_DVR_COMPRESSION_INFO param);

    INET_DVR_COMPRESSION_INFO GetNetworkParam();
    void SetNetworkParam(INET_DVR_COMPRESSION_INFO param);

    INET_DVR_COMPRESSION_INFO GetAlarmRecordingParam();
    void SetAlarmRecordingParam(INET_DVR_COMPRESSION_INFO param);
  }
}
