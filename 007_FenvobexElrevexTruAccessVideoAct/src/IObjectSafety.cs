/*
 * Declares the COM interface through which a host asks an object which safety options it supports
 * and has enabled for a given interface ID, and through which it sets them. It also defines the
 * flag values those calls exchange as int bit masks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl
{
    [ComImport]
    [Guid("CB5BDC81-93C1-11CF-8F20-00805F2CD064")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IObjectSafety
    {
       
        /// <summary>
        /// PreserveSig returns the raw HRESULT as the int instead of turning a failure code into an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetInterfaceSafetyOptions(
                                       [In] ref Guid riid,
                                       [Out] out int pdwSupportedOptions,
                                       [Out] out int pdwEnabledOptions); 


        [MethodImpl(MethodImplOptions.PreserveSig)]
        int SetInterfaceSafetyOptions(
                                       [In] ref Guid riid,
                                       [In] int dwOptionSetMask,
                                       [In] int dwEnabledOptions);
        

    }
    
    /// <summary>
    /// Each member is a separate bit, so options combine with OR into the masks passed above.
    /// </summary>
    public enum ObjectSafetyOptions
    {
        INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001,
        INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002,
        INTERFACE_USES_DISPEX = 0x00000004,
        INTERFACE_USES_SECURITY_MANAGER = 0x00000008,
    };
}
