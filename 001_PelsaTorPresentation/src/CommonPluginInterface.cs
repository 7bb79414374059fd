using System;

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
}
