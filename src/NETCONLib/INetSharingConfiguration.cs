/*
 * Declares the COM interface for reading and changing one connection's sharing state, its firewall
 * flag and its port mappings. As a ComImport interface, its members map in declaration order to
 * the native interface's slots, so members must not be reordered, added or removed.
 */
namespace NETCONLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [GuidAttribute("C08956B6-1CD3-11D1-B1C5-00805FC1270E")]
    [ComImportAttribute()]
    [TypeIdentifierAttribute()]
    public interface INetSharingConfiguration {
        
        bool SharingEnabled {
            [DispId(1)]
            get;
        }
        
        tagSHARINGCONNECTIONTYPE SharingConnectionType {
            [DispId(2)]
            get;
        }

        [DispIdAttribute(3)]
        void DisableSharing();

        /// <summary>
        /// Type picks this connection's role: PUBLIC for the connection being shared, PRIVATE for
        /// the one that receives it.
        /// </summary>
        [DispIdAttribute(4)]
        void EnableSharing(
                    [InAttribute()]
                    tagSHARINGCONNECTIONTYPE Type);

        bool InternetFirewallEnabled {
            [DispId(5)]
            get;
        }

        [DispIdAttribute(6)]
        void DisableInternetFirewall();

        [DispIdAttribute(7)]
        void EnableInternetFirewall();

        /// <summary>
        /// Callers see an indexer whose accessor is named get_EnumPortMappings. Flags chooses all
        /// mappings or only enabled ones (ICSSC_ENABLED).
        /// </summary>
        [IndexerNameAttribute("EnumPortMappings")]
        INetSharingPortMappingCollection this[
                    [InAttribute()]
                    tagSHARINGCONNECTION_ENUM_FLAGS Flags] {
            [DispId(8)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Ports are 16-bit, from 0 to 65535. eTargetType says whether bstrTargetNameOrIPAddress is
        /// read as a host name or an IP address. The returned mapping is what RemovePortMapping
        /// takes back.
        /// </summary>
        [DispIdAttribute(9)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        INetSharingPortMapping AddPortMapping(
                    [InAttribute()]
                    [MarshalAsAttribute(UnmanagedType.BStr)]
                    string bstrName, 
                    [InAttribute()]
                    byte ucIPProtocol, 
                    [InAttribute()]
                    System.UInt16 usExternalPort, 
                    [InAttribute()]
                    System.UInt16 usInternalPort, 
                    [InAttribute()]
                    uint dwOptions, 
                    [InAttribute()]
                    [MarshalAsAttribute(UnmanagedType.BStr)]
                    string bstrTargetNameOrIPAddress, 
                    [InAttribute()]
                    tagICS_TARGETTYPE eTargetType);

        [DispIdAttribute(10)]
        void RemovePortMapping(
                    [InAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Interface)]
                    INetSharingPortMapping pMapping);
    }
}
