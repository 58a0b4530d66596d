/*
 * Exposes the GDI call that frees a native graphics object by handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Components
{
    public class WinAPI
    {
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
