/*
 * Supplies the fixed version string that each plug-in's Version is documented to match.
 */
using System;
using System.Windows.Forms;

namespace PelsaTor.Presentation
{
    static class DcpPlugins
    {
        internal static string Version
        {
            get
            {
                return "A8";
            }
        }
    }
}
