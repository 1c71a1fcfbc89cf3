/*
 * Defines a channel's recording configuration: per-day all-day recording with a type and a
 * parameter, per-day schedule periods, record and pre-record times, recording mode, duration, and
 * redundancy, audio and secondary stream flags.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  public interface INET_DVR_RECORD
  {
    /// <summary>
    /// Returns whether the day records all day, and gives its type and parameter through out
    /// parameters. SetRecordAllDay takes the same values back in the same order.
    /// </summary>
    bool GetRecordAllDay(int day,out int recordType,out int param);
    void SetRecordAllDay(int day,bool recordAllDay,int recordType,int param);

    void GetRecordSchedules(int day,out NET_DVR_RECORDSCHED[] periods);
    void SetRecordSchedules(int day,NET_DVR_RECORDSCHED[] periods);

    uint GetRecordTime();
    void SetRecordTime(uint value);

     uint GetPreRecordTime();
     void SetPreRecordTime(uint value);

    /// <summary>
     /// 录像方式
    /// </summary>
    /// <returns></returns>
    uint GetRecord();
    void SetRecord(uint value);

    /// <summary>
    /// 每天最大的时间段数
    /// </summary>
    /// <returns></returns>
    int GetMaxTimeSegment();

    int GetRecorderDuration();
     void SetRecorderDuration(int value);

     bool GetIsRedundant();
     void SetIsRedundant(bool value);

     bool GetRecordAudio();
     void SetRecordAudio(bool value);

     bool GetSecondaryStreamEnabled();
     void SetSecondaryStreamEnabled(bool value);

  }
}
