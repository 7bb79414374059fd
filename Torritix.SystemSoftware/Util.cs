using System;
using System.Management;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Principal;
using System.Security;
using System.Security.Permissions;

namespace Torritix.SystemSoftware
{
    /// <summary>
    /// A class with utility functions.
    /// </summary>
    public class Util
    {
        ///<summary>
        /// Returns true if the OS is Vista or Helix
        ///</summary>
        private static bool VistaPlusDeterminer = System.Environment.OSVersion.Version.Major >= 6;
        /// <summary>
        /// Evaluated once at type load; Major 6 and above counts as Vista or later.
        /// </summary>
        public static bool VistaPlus {get { return VistaPlusDeterminer; }}

        /// <summary>
        /// Converts bytes to Megabytes/Gigabytes/Terabytes
        /// </summary>
        /// <param name="val">Bytes to convert.</param>
        /// <param name="units">Resulting units</param>
        /// <param name="newVal">Resulting value.</param>
        public static void uSize(Int64 val, out Char units, out double newVal)
        {
            const Int64 divisor = 1024 * 1024;

            char[] size = new char[] { 'M', 'G', 'T' };

            // Example: 5368709120 bytes is 5120 MB, one loop pass makes it 5 with unit 'G'.
            double value = val / (double)divisor;
            int i = 0;
            // Values of 1024 TB or more would move past 'T' and index outside the units array.
            while (value >= 1024)
            {
                value /= 1024d;
                i++;
            }
            newVal = value;
            units = size[i];
        }

        /// <summary>
        /// Finds the first and last occurrence of a delimiter character and returns the enclosing value
        /// or the original string if none exists.
        /// </summary>
        /// <param name="delimiter">Character to search for</param>
        /// <param name="s">Target string to modify.  This is an in-out parameter</param>
        public static void ExtractDelimitedSubstring(char delimiter, ref string s)
        {
            if (s.Length > 0)
            {
                // IndexOf returns -1 when absent, so paramStart is 0 then and the check below
                // leaves s unchanged; a single occurrence gives paramEnd below paramStart.
                int paramStart = s.IndexOf(delimiter) + 1;
                int paramEnd = s.LastIndexOf(delimiter);

                //return the original string if the parentheses are not found
                if (paramStart > 0 && paramEnd >= paramStart)
                {
                    s = s.Substring(paramStart );
                    // The last delimiter is the closing one: for '"' in x"ab"y"z the result is
                    // ab"y.
                    s = s.Remove(s.LastIndexOf(delimiter));

                }
            }
        }

        /// <summary>
        /// Determines if a machine is 64 bit by checking the size of pointers.
        /// 64 bit pointer size is 8 bytes, 32 bit pointer size is 4 bytes.
        /// This approach seems unreliable else where.
        /// </summary>
        /// <returns>true if the OS is 64-bit</returns>
        public static bool Is64Bit()
        {
            // This reports the bitness of the current process, so a 32-bit process on a 64-bit OS
            // returns false.
            return (IntPtr.Size == 8);
        }

        /// <summary>
        /// A default exception handler that rethrows all exceptions.
        /// </summary>
        /// <param name="ex">An exception that we are choosing to handle.</param>
        public static void DefaultExceptionHandler(Exception ex)
        {
            // Here's where you would choose to catch exceptions in order to handle them.

            // In this case we don't need to do anything.
            throw ex;
        }

        /// <summary>
        /// Double checks to see if the application file exists and if so, launches it
        /// in a similar manner to Process.Start("LaunchFileName.exe", arguments).
        /// </summary>
        /// <param name="LaunchFileName">The name of the application to launch.</param>
        /// <param name="Parameters">The arguments to be passed to the application.</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public static void SysManagerAppsLauncher(string LaunchFileName, string Parameters)
        {
            string LaunchDir = System.Reflection.Assembly.GetExecutingAssembly().Location;

            //trim "...\\PowerPluginDLL.dll"
            int idx = LaunchDir.LastIndexOf(Path.DirectorySeparatorChar);
            // Cuts at the last backslash, keeping the folder of the loaded assembly without a
            // trailing separator.
            LaunchDir = LaunchDir.Substring(0, idx);
            
            string LaunchFilePath = LaunchDir + "\\" + LaunchFileName;

            try
            {
                if (File.Exists(LaunchFilePath))
                {
                    // Any failure to start either path is swallowed below, so callers get no
                    // signal that nothing launched.
                    Process.Start(LaunchFilePath, Parameters);
                }
                else
                {
                    // With no file beside the assembly, the bare name is left to the normal
                    // process search path.
                    Process.Start(LaunchFileName, Parameters);
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Determines if the current UI culture is Right-to-Left.
        /// </summary>
        public static bool IsRTL()
        {
            return (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft);
        }
    }
}
