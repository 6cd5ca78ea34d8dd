/*
 * Construction asks a new sharing manager for the connection's name and sharing configuration.
 * Afterwards the manager is dropped, and EnableSharing and DisableSharing act only on the stored
 * configuration.
 */
namespace GatewayNICShare {
    using NETCONLib;

    /// <summary>
    /// One connection with its name and sharing configuration, both taken from the sharing manager.
    /// </summary>
    public class NetworkConnection {
        private INetSharingConfiguration sharingConfiguration;

        public NetworkConnection(INetConnection connection) {
            NetSharingManager sharingManager = new NetSharingManager();
            Name = sharingManager.get_NetConnectionProps(connection).Name;
            // Kept so that later enable and disable calls reach this connection without a second
            // lookup through the manager.
            sharingConfiguration = sharingManager.get_INetSharingConfigurationForINetConnection(connection);
        }

        public string Name { get; private set; }

        public void EnableSharing(tagSHARINGCONNECTIONTYPE type) {
            sharingConfiguration.EnableSharing(type);
        }

        public void DisableSharing() {
            sharingConfiguration.DisableSharing();
        }
    }
}
