namespace Torritix.SystemSoftware.EventHandling
{
    /// <summary>
    /// Receives the events of a listener.
    /// </summary>
    public delegate void StandardEventHandler(object sender, EventListenerArgs evArgs);
}
