// Stand-in for Windows' Internet Connection Sharing service, which this machine lacks. Each network
// interface of this machine is a connection, and the sharing type given to a connection is only
// kept in the registry (HKCU\Software\NETCONLib\Sharing, under the interface's name), so that a
// later run sees it; nothing is routed or shared for real.
namespace NETCONLib {
    using System;
    using System.Collections.Generic;
    using System.Net.NetworkInformation;
    using Microsoft.Win32;

    public class NetSharingManagerClass : NetSharingManager {

        public void _VtblGap1_3() {
            throw new NotImplementedException();
        }

        public INetSharingConfiguration get_INetSharingConfigurationForINetConnection(INetConnection pNetConnection) {
            return (Connection)pNetConnection;
        }

        public INetSharingEveryConnectionCollection EnumEveryConnection {
            get {
                ConnectionCollection connections = new ConnectionCollection();
                // Every interface from GetAllNetworkInterfaces becomes a connection here, loopback
                // included, whereas Windows enumerates only its own network connections.
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces()) {
                    connections.Add(new Connection(nic));
                }
                return connections;
            }
        }

        public INetConnectionProps get_NetConnectionProps(INetConnection pNetConnection) {
            return (Connection)pNetConnection;
        }

        private class ConnectionCollection : List<Connection>, INetSharingEveryConnectionCollection {
        }

        /// <summary>
        /// One network interface as the connection, its properties and its sharing configuration.
        /// The key is closed after each use, so Mono writes it to its file at once.
        /// </summary>
        private class Connection : INetConnection, INetConnectionProps, INetSharingConfiguration {
            private const string SharingKey = @"Software\NETCONLib\Sharing";
            private NetworkInterface nic;

            public Connection(NetworkInterface nic) {
                this.nic = nic;
            }

            public string Name {
                get { return nic.Name; }
            }

            public string DeviceName {
                get { return nic.Description; }
            }

            public bool SharingEnabled {
                get {
                    using (RegistryKey sharing = Registry.CurrentUser.CreateSubKey(SharingKey)) {
                        return sharing.GetValue(nic.Name) != null;
                    }
                }
            }

            public tagSHARINGCONNECTIONTYPE SharingConnectionType {
                get {
                    using (RegistryKey sharing = Registry.CurrentUser.CreateSubKey(SharingKey)) {
                        return (tagSHARINGCONNECTIONTYPE)sharing.GetValue(nic.Name, 0);
                    }
                }
            }

            public void DisableSharing() {
                using (RegistryKey sharing = Registry.CurrentUser.CreateSubKey(SharingKey)) {
                    sharing.DeleteValue(nic.Name, false);
                }
            }

            public void EnableSharing(tagSHARINGCONNECTIONTYPE Type) {
                using (RegistryKey sharing = Registry.CurrentUser.CreateSubKey(SharingKey)) {
                    // Writes just a value under the current user with no administrator check,
                    // whereas Windows' sharing service changes routing and needs administrator
                    // rights.
                    sharing.SetValue(nic.Name, (int)Type);
                }
            }

            /// <summary>
            /// These throw here, while Windows returns each connection's GUID, status, media type
            /// and characteristics.
            /// </summary>
            public string Guid {
                get { throw new NotImplementedException(); }
            }

            public tagNETCON_STATUS Status {
                get { throw new NotImplementedException(); }
            }

            public tagNETCON_MEDIATYPE MediaType {
                get { throw new NotImplementedException(); }
            }

            public uint Characteristics {
                get { throw new NotImplementedException(); }
            }

            public bool InternetFirewallEnabled {
                get { throw new NotImplementedException(); }
            }

            public void DisableInternetFirewall() {
                throw new NotImplementedException();
            }

            public void EnableInternetFirewall() {
                throw new NotImplementedException();
            }

            public INetSharingPortMappingCollection this[tagSHARINGCONNECTION_ENUM_FLAGS Flags] {
                get { throw new NotImplementedException(); }
            }

            public INetSharingPortMapping AddPortMapping(string bstrName, byte ucIPProtocol, ushort usExternalPort, ushort usInternalPort, uint dwOptions, string bstrTargetNameOrIPAddress, tagICS_TARGETTYPE eTargetType) {
                throw new NotImplementedException();
            }

            public void RemovePortMapping(INetSharingPortMapping pMapping) {
                throw new NotImplementedException();
            }
        }
    }
}
