namespace FenvoBex.Hal.Vendors.Hikvision
{
  public interface INET_DVR_DECODERCFG
  {
    /// <summary>
    /// 波特率(bps)，0－50，1－75，2－110，3－130，4－150，5－300，6－600，7－1200，8－2400，9－4800，10－9600， 11-19200 、12－38400、13－57600，14－115200
    /// </summary>
    uint GetBaudRate();
    void SetBaudRate(uint value);
    /// <summary>
    /// Serial data bits and stop bits as device codes.
    /// </summary>
    byte GetDataBit();
    void SetDataBit(byte value);
    byte GetStopBit();
    void SetStopBit(byte value);

    /// <summary>
    /// 0－无校验，1－奇校验，2－偶校验，3-MARK,4-SPACE
    /// </summary>
    /// <returns></returns>
    byte GetParity();
    void SetParity(byte value);

    /// <summary>
    /// 0－无，1－软流控，2－硬流控
    /// </summary>
    /// <returns></returns>
    byte GetFlowControl();
    void SetFlowControl(byte value);

    /// <summary>
    /// 解码器类型，0-YouLi,1-LiLin,2-SAMSUNG ,3-LG, 4-AD, 5-HONGYING,6-YAAN, 7-Pelco-D, 8-Pelco-P, 9-MARCO, 10-HUNDA,11-VICON 12-Diamond, 13-SAMSUNG720,14-YUSHI,15-HUILIN,16-SAMSUNG960,17-3301,
    /// 18-KC-KB2208,19-CEN5222,20-QIAOSHI,21-BEWELL,22-HONGGUANG, 23-JINWUN, 24-TC-700, 25-LILIN, 26-LILIN, 27-HANGKE, 28-POTEVIO, 29-N5022,30-HIKVISION, 31-RDLE, 32-YOUYAO, 33-VERZUG, 34-JD-9000, 35-GEJEA, 36-HS-GSD/****, 37-HF-6001
    /// </summary>
    ushort GetDecoderType();
    void SetDecoderType(ushort value);
    /// <summary>
    /// Address of the PTZ decoder on the serial bus.
    /// </summary>
    ushort GetDecoderAddress();
    void SetDecoderAddress(ushort value);
  }
}
