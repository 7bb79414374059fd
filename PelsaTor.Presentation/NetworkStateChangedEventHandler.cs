namespace PelsaTor.Presentation
{
    /// <summary>
    /// Event handler for Network State Changed Event.
    /// </summary>
    /// <param name="activeDevice">The active network device.</param>
    internal delegate void NetworkStateChangedEventHandler(NetworkDevice activeDevice);
}
