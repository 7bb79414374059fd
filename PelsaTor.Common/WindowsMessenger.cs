using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PelsaTor.Presentation;

namespace PelsaTor.Common
{
    /// <summary>
    /// Messages the Control Point's processes send to each other.
    /// </summary>
    public enum ServiceMessages : uint
    {
        /// <summary>
        /// Asks the running Control Point to show its window (WM_APP + 1).
        /// </summary>
        SHOW_DCP_WINDOW = 0x8001
    }

    /// <summary>
    /// A hidden window named after a server, whose messages go to a processor. Another process
    /// reaches it by the same name through <see cref="SendMessage(string, uint, int, int)"/>.
    /// </summary>
    public class WindowsMessenger : NativeWindow
    {
        private readonly WndProcDelegate processor;

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Creates the hidden window titled <paramref name="serverName"/>.
        /// </summary>
        public WindowsMessenger(string serverName, WndProcDelegate processor)
        {
            this.processor = processor;
            CreateParams createParams = new CreateParams();
            createParams.Caption = serverName;
            this.CreateHandle(createParams);
        }

        /// <summary>
        /// Hands every message to the processor before the default handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (this.processor != null)
            {
                this.processor(ref m);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Finds the server's window by name and sends it the message; nothing is sent when no
        /// such window exists.
        /// </summary>
        public static void SendMessage(string serverName, uint msg, int wParam, int lParam)
        {
            IntPtr hWnd = FindWindow(null, serverName);
            if (hWnd != IntPtr.Zero)
            {
                SendMessage(hWnd, msg, new IntPtr(wParam), new IntPtr(lParam));
            }
        }
    }
}
