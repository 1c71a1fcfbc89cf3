namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl
{
    /// <summary>
    /// To Differentiate between enterprise product tables like nvr,tvr in embedded access control tables
    /// and to compare while opening a particular channel in camera mapping stream
    /// </summary>
    public enum TVDeviceTypes
    {Tvr10,Tvr11,Tvr12,Tvr41,Tvr42,Tvr60,Tvn10,Tvn20,Tvn21,Tvn50,TvRecorder,UnKnown }
}
