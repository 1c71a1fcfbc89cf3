using System;
using System.Runtime.InteropServices;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl
{    
    /// <summary>
    /// This is a dual interface, so script can reach it through IDispatch and compiled clients
    /// through the vtable. Member order sets the vtable slots. Reordering, inserting or changing a
    /// member breaks clients built against this Guid unless the Guid changes too. StartConnection,
    /// StopConnection and GotoTimestamp report status as int, and GetLastError gives the text for
    /// the last failure. SetCurrentLanguage falls back to English when a language is not supported.
    /// </summary>
    [ComVisible(true)]
    [Guid("A395B2AB-3A64-4282-8907-4BAA31B8AA89")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    interface IVideoActivex
    {
        /// <summary>
        /// Channel that is being rendered
        /// </summary>
        int ChannelNumber { get; }

        /// <summary>
        /// IPAddress of the DVS
        /// </summary>
        string IPAddress { get; }

        /// <summary>
        /// Port number of DVS
        /// </summary>
        int Port { get; }

        /// <summary>
        /// This function starts the connection to the device and renders the video in 
        ///  live view mode
        /// </summary>
        /// <param name="ipAddress">IP Address of the device</param>
        /// <param name="port">custom Port of the device</param>
        /// <param name="channelNumber">ChannelNumber to render</param>
        /// <param name="userName">Username of the device</param>
        /// <param name="password">Password of the device</param>
        /// <param name="deviceType">Type of the device</param>
        /// <param name="videoStartDate">Datetime to start the video</param>
        /// <returns>int</returns>
        int StartConnection(string ipAddress, int port, int channelNumber, string userName, string password, string deviceType, string videoStartDate);

        /// <summary>
        /// Closes the connection to the rendering channel and stops the video being displayed
        /// </summary>
        /// <returns>int</returns>
        int StopConnection();

        /// <summary>
        /// Last Error message description
        /// </summary>
        /// <returns>string</returns>
        string GetLastError();

        /// <summary>
        /// This function lets the rendering channel, plays recorded video for the given date
        /// </summary>
        /// <param name="timeStamp">Time stamp to start video</param>
        /// <returns>int</returns>
        int GotoTimestamp(string timeStamp);

        /// <summary>
        /// To Set the channel rendering permissions like PTZ, Presets..etc
        /// </summary>
        /// <param name="permissions">string permissions</param>
        void SetPermissions(string permissions);

        /// <summary>
        /// To set the language of the activex control based on user location settings
        /// if its not supported then it renders English
        /// </summary>
        /// <param name="language">string language</param>
        void SetCurrentLanguage(string language);


        /// <summary>
        /// Used to return the version of the control's assembly
        /// </summary>
        /// <returns>string</returns>
        string GetAssemblyVersion();

    }

   
}
