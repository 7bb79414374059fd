namespace PelsaTor.Presentation
{
    public delegate void VoidDelegate();

    internal delegate void NetworkStateChangedEventHandler(NetworkDevice activeDevice);
}
