/*
 * Declares P/Invoke signatures from gdi32 for memory device contexts, compatible bitmaps, object
 * selection and block transfers. Handles from CreateCompatibleDC and CreateCompatibleBitmap belong
 * to the caller, who must release them with DeleteDC and DeleteObject.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.DynaColor
{
    /// <summary>
    /// GDI calls Tvr30DriverVideoDisplay uses to compose a frame and its POS text off-screen.
    /// </summary>
    internal static class WindowsInterop
    {
        /// <summary>
        /// Raster operation code for BitBlt that copies source pixels straight to the destination.
        /// </summary>
        public const int SRCCOPY = 0x00CC0020;

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int width, int height);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        /// <summary>
        /// Returns false when the transfer fails. The Bool marshalling turns the Win32 BOOL into a
        /// .NET bool.
        /// </summary>
        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, int rop);

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteDC(IntPtr hdc);
    }
}
