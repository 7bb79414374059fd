using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelsaTor.Presentation
{
    /// <summary>
    /// Event handler for plugin exception.
    /// </summary>
    /// <typeparam name="T">The class that implicate the exception.</typeparam>
    /// <param name="sender">The object that fire the event.</param>
    /// <param name="args">The plugin exception argument.</param>
    internal delegate void PluginExceptionFiredEventHandler<T>(object sender, PluginExceptionFiredArgs<T> args) where T : class;

    /// <summary>
    /// Default Delegate for common methods
    /// </summary>
    public delegate void VoidDelegate();

    /// <summary>
    /// Returns the top-left corner of the Control Point's main window.
    /// </summary>
    public delegate Point GetWindowPos();

    /// <summary>
    /// Processes a window message.
    /// </summary>
    /// <param name="m">The message.</param>
    public delegate void WndProcDelegate(ref Message m);

    /// <summary>
    /// The arguments of <see cref="PluginExceptionFiredEventHandler{T}"/>.
    /// </summary>
    /// <typeparam name="T">The class that implicate the exception.</typeparam>
    internal class PluginExceptionFiredArgs<T> : EventArgs where T : class
    {
        private readonly T plugin;
        private readonly Exception exception;

        public PluginExceptionFiredArgs(T plugin, Exception exception)
        {
            this.plugin = plugin;
            this.exception = exception;
        }

        /// <summary>
        /// The plug-in, or null when it could not be created.
        /// </summary>
        public T Plugin
        {
            get { return this.plugin; }
        }

        public Exception Exception
        {
            get { return this.exception; }
        }
    }

    /// <summary>
    /// A page ("pillar") of the Control Point. The host reads the button text and icons, shows the
    /// content panel when the button is chosen and forwards selection and closing.
    /// </summary>
    public interface IUccPlugin
    {
        /// <summary>
        /// The text of the page's button.
        /// </summary>
        string ButtonText { get; }

        /// <summary>
        /// The button's icon while the page is not chosen.
        /// </summary>
        Icon ButtonIcon { get; }

        /// <summary>
        /// The button's icon while the page is chosen.
        /// </summary>
        Icon SelectedButtonIcon { get; }

        /// <summary>
        /// The page; null gives the plug-in no page.
        /// </summary>
        UserControl ContentPanel { get; }

        /// <summary>
        /// Must equal the host's <see cref="DcpPlugins.Version"/>.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// The page's help context ID.
        /// </summary>
        int HelpContext { get; }

        /// <summary>
        /// True when OnInitialize is called at load, false when before the page first shows.
        /// </summary>
        bool PreInitialize { get; }

        /// <summary>
        /// One-time initialization.
        /// </summary>
        void OnInitialize();

        /// <summary>
        /// The page was chosen.
        /// </summary>
        void OnSelected();

        /// <summary>
        /// Another page was chosen after this one.
        /// </summary>
        void OnLostFocus();

        /// <summary>
        /// The window is closing; false keeps the program running in the tray.
        /// </summary>
        bool OnClosing();

        /// <summary>
        /// Gives the plug-in a way to read the main window's position.
        /// </summary>
        GetWindowPos GetMainWindowCoordinates { set; }
    }
}
