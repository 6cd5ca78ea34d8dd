namespace NETCONLib {
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// A connection is only handed back to the sharing manager, so no members are declared.
    /// </summary>
    [GuidAttribute("C08956A1-1CD3-11D1-B1C5-00805FC1270E")]
    [ComImportAttribute()]
    [TypeIdentifierAttribute()]
    public interface INetConnection {
    }
    
    /// <summary>
    /// Enumerating it yields one INetConnection for each connection.
    /// </summary>
    [GuidAttribute("33C4643C-7811-46FA-A89A-768597BD7223")]
    [ComImportAttribute()]
    [TypeIdentifierAttribute()]
    public interface INetSharingEveryConnectionCollection : IEnumerable {
    }
    
    [GuidAttribute("C08956B1-1CD3-11D1-B1C5-00805FC1270E")]
    [ComImportAttribute()]
    [TypeIdentifierAttribute()]
    public interface INetSharingPortMapping {
    }
    
    [GuidAttribute("02E4A2DE-DA20-4E34-89C8-AC22275A010B")]
    [ComImportAttribute()]
    [TypeIdentifierAttribute()]
    public interface INetSharingPortMappingCollection {
    }
    
    /// <summary>
    /// The gap holds the vtable slots of the three members that come first natively and that
    /// nothing calls (SharingInstalled, EnumPublicConnections, EnumPrivateConnections), so the
    /// members below keep their native slots.
    /// </summary>
    [GuidAttribute("C08956B7-1CD3-11D1-B1C5-00805FC1270E")]
    [ComImportAttribute()]
    [TypeIdentifierAttribute()]
    public interface INetSharingManager {
        
        void _VtblGap1_3();
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        INetSharingConfiguration get_INetSharingConfigurationForINetConnection(
                    [InAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Interface)]
                    INetConnection pNetConnection);
        
        INetSharingEveryConnectionCollection EnumEveryConnection {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            get;
        }
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        INetConnectionProps get_NetConnectionProps(
                    [InAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Interface)]
                    INetConnection pNetConnection);
    }
    
    /// <summary>
    /// The coclass interface: new NetSharingManager() creates a NetSharingManagerClass.
    /// </summary>
    [GuidAttribute("C08956B7-1CD3-11D1-B1C5-00805FC1270E")]
    [ComImportAttribute()]
    [CoClassAttribute(typeof(NetSharingManagerClass))]
    public interface NetSharingManager : INetSharingManager {
    }
}
