/*
 * Imports one native function from WRdvx.dll, passing wavelet and bitmap buffer pointers, a data
 * size, an image type and bits per pixel.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyMv3Interop
    {
        [DllImport("WRdvx.dll", EntryPoint = "_convertvb@20")]
        public static extern int ConvertWaveletToBitmap(
            IntPtr wavelet,
            IntPtr bitmap,
            int dataSize,
            byte imageType,
            byte bitsPerPixel
        );
    }
}
