using System;
using System.Runtime.InteropServices;

namespace PowerPluginDLL
{
    public partial class VistaPowerUserControl1
    {
        /// <summary>
        /// The friendly name of the active power scheme, or an empty string when it cannot be
        /// read. The first PowerReadFriendlyName call asks for the size, the second fills a buffer
        /// of that size with the UTF-16 name.
        /// </summary>
        unsafe private string GetVistaActivePowerScheme()
        {
            Guid* activeScheme = null;
            if (PowerGetActiveScheme(IntPtr.Zero, &activeScheme) != 0)
            {
                return string.Empty;
            }
            try
            {
                uint bufferSize = 0;
                if (PowerReadFriendlyName(IntPtr.Zero, ref *activeScheme, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, ref bufferSize) != 0)
                {
                    return string.Empty;
                }
                IntPtr friendlyName = Marshal.AllocHGlobal((int)bufferSize);
                try
                {
                    if (PowerReadFriendlyName(IntPtr.Zero, ref *activeScheme, IntPtr.Zero, IntPtr.Zero, friendlyName, ref bufferSize) != 0)
                    {
                        return string.Empty;
                    }
                    return Marshal.PtrToStringUni(friendlyName);
                }
                finally
                {
                    Marshal.FreeHGlobal(friendlyName);
                }
            }
            finally
            {
                // The system allocated the scheme GUID; FreeHGlobal releases it with LocalFree.
                Marshal.FreeHGlobal((IntPtr)activeScheme);
            }
        }
    }
}
