/*
 * Declares the COM contracts of a video ActiveX control: an enum of recorder models, object-safety
 * flag bits, the IObjectSafety interface, and the dual IVideoActivex interface for connecting to a
 * device channel, seeking by timestamp, and setting permissions and language.
 */
using System;
using System.Runtime.InteropServices;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl
{
    /// <summary>
    /// Members take implicit values from zero in declaration order, so UnKnown is 14 and TvRecorder
    /// 15; inserting or reordering members renumbers every later one.
    /// </summary>
    public enum TVDeviceTypes
    {
        Tvr10,
        Tvr30,
        Tvr31,
        Tvr11,
        Tvr12,
        Tvr41,
        Tvr42,
        Tvr60,
        TvrGeneric,
        Tvn10,
        Tvn20,
        Tvn21,
        Tvn50,
        TvnGeneric,
        UnKnown,
        TvRecorder
    };

    /// <summary>
    /// Each value is a single bit meant to be OR-ed into one mask, e.g. untrusted caller plus
    /// untrusted data gives 0x3.
    /// </summary>
    public enum ObjectSafetyOptions
    {
        INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001,
        INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002,
        INTERFACE_USES_DISPEX = 0x00000004,
        INTERFACE_USES_SECURITY_MANAGER = 0x00000008
    };

    #region Callbacks
    [ComImport]
    [Guid("CB5BDC81-93C1-11CF-8F20-00805F2CD064")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IObjectSafety
    {
        /// <summary>
        /// PreserveSig returns the HRESULT as the int result instead of turning failures into
        /// exceptions.
        /// </summary>
        [PreserveSig]
        int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions);

        [PreserveSig]
        int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions);
    }

    /// <summary>
    /// The C# version of the VideoActivex COM interface
    /// </summary>
    [ComVisibleAttribute(true)]
    [Guid("A395B2AB-3A64-4282-8907-4BAA31B8AA89")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    internal interface IVideoActivex
    {
        int ChannelNumber { get; }
        string IPAddress { get; }
        int Port { get; }
        int StartConnection(string ipAddress, int port, int channelNumber,string userName,string password, string deviceType, string videoStartDate, string bandwidth);
        int StopConnection();
        string GetLastError();
        int GotoTimestamp(string timeStamp);
        void SetPermissions(string permissions);
        void SetCurrentLanguage(string language);
        string GetAssemblyVersion();
    }
    #endregion
}
