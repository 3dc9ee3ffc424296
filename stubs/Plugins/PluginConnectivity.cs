// Stands in for Plugin.Connectivity (CrossConnectivity.Current: IsConnected, ConnectivityChanged).
// The device's part: a driver sets CrossConnectivity.Current.IsConnected (default: connected);
// a change raises ConnectivityChanged.
using System;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static Abstractions.IConnectivity Current { get; } = new HeadlessConnectivity();
    }

    class HeadlessConnectivity : Abstractions.IConnectivity
    {
        bool isConnected = true;

        public event EventHandler<Abstractions.ConnectivityChangedEventArgs> ConnectivityChanged;

        public bool IsConnected
        {
            get => isConnected;
            set
            {
                if (isConnected == value) return;
                isConnected = value;
                ConnectivityChanged?.Invoke(this, new Abstractions.ConnectivityChangedEventArgs { IsConnected = value });
            }
        }
    }
}

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        /// <summary>Settable here: the network the device has (default: connected).</summary>
        bool IsConnected { get; set; }
        event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
    }
}
