namespace FenvoBex.Hal.Vendors.Hikvision
{
  /// <summary>
  /// Encoding parameters for one stream. The values are device codes, not physical units, unless
  /// stated otherwise.
  /// </summary>
  public interface INET_DVR_COMPRESSION_INFO
  {
    byte GetStreamType();
    void SetStreamType(byte value);

    /// <summary>
    /// 码流分辨率
    /// </summary>
    byte GetResolution();
    void SetResolution(byte value);

    /// <summary>
    /// 码率类型,0:Variable 1:Fix
    /// </summary>
    byte GetBitrateType();
    void SetBitrateType(byte value);

    /// <summary>
    /// 图象质量
    /// 
    /// 图象质量 /码流是变宽还是定宽时图象质量所对应得分辨率(0 One  1 two  2 three  3 four  4 five  5 six)
    /// </summary>
    byte GetPicQuality();
    void SetPicQuality(byte value);

    /// <summary>
    /// 视频码流
    /// </summary>
    uint GetVideoBitrate();
    void SetVideoBitrate(uint value);

    /// <summary>
    /// Frame rate as a device code.
    /// </summary>
    uint GetVideoFrameRate();
    void SetVideoFrameRate(uint value);

    byte GetIntervalBPFrame();
    void SetIntervalBPFrame(byte value);
  }
}
