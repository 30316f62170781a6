/*
 * Declares the gdi32 BitBlt function, which copies a pixel block between device contexts; its
 * nonzero result is marshalled as true.
 */
using System;
using System.Runtime.InteropServices;

namespace Bridelor.Core
{
    /// <summary>
    /// Windows API functions the library calls.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, int rop);
    }
}
