/*
 * Declares the COM enums and the connection-properties interface used for connection sharing. Enum
 * values cross to and from native code, so the numbers must stay as written. TypeIdentifier gives
 * each type a scope GUID and name, so the runtime can treat it as equivalent to an identically
 * identified type elsewhere.
 */
namespace NETCONLib {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Reported by INetConnectionProps.Status; values 0 to 12 must match the native numbering.
    /// </summary>
    [TypeIdentifierAttribute("43e734ca-043d-4a70-9a2c-a8f254063d91", "NETCONLib.tagNETCON_STATUS")]
    public enum tagNETCON_STATUS {
        
        NCS_DISCONNECTED = 0,
        
        NCS_CONNECTING = 1,
        
        NCS_CONNECTED = 2,
        
        NCS_DISCONNECTING = 3,
        
        NCS_HARDWARE_NOT_PRESENT = 4,
        
        NCS_HARDWARE_DISABLED = 5,
        
        NCS_HARDWARE_MALFUNCTION = 6,
        
        NCS_MEDIA_DISCONNECTED = 7,
        
        NCS_AUTHENTICATING = 8,
        
        NCS_AUTHENTICATION_SUCCEEDED = 9,
        
        NCS_AUTHENTICATION_FAILED = 10,
        
        NCS_INVALID_ADDRESS = 11,
        
        NCS_CREDENTIALS_REQUIRED = 12,
    }
    
    /// <summary>
    /// Reported by INetConnectionProps.MediaType.
    /// </summary>
    [TypeIdentifierAttribute("43e734ca-043d-4a70-9a2c-a8f254063d91", "NETCONLib.tagNETCON_MEDIATYPE")]
    public enum tagNETCON_MEDIATYPE {
        
        NCM_NONE = 0,
        
        NCM_DIRECT = 1,
        
        NCM_ISDN = 2,
        
        NCM_LAN = 3,
        
        NCM_PHONE = 4,
        
        NCM_TUNNEL = 5,
        
        NCM_PPPOE = 6,
        
        NCM_BRIDGE = 7,
        
        NCM_SHAREDACCESSHOST_LAN = 8,
        
        NCM_SHAREDACCESSHOST_RAS = 9,
    }
    
    /// <summary>
    /// Read-only properties of one connection. The getters' order sets their slots, and Guid, Name
    /// and DeviceName are marshalled from BSTR strings.
    /// </summary>
    [TypeIdentifierAttribute]
    [GuidAttribute("F4277C95-CE5B-463D-8167-5662D9BCAA72")]
    [ComImportAttribute()]
    public interface INetConnectionProps {
        
        string Guid {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [DispId(1)]
            get;
        }
        
        string Name {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [DispId(2)]
            get;
        }
        
        string DeviceName {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [DispId(3)]
            get;
        }
        
        tagNETCON_STATUS Status {
            [DispId(4)]
            get;
        }
        
        tagNETCON_MEDIATYPE MediaType {
            [DispId(5)]
            get;
        }
        
        /// <summary>
        /// Raw unsigned bit set, with no enum declared for it here.
        /// </summary>
        uint Characteristics {
            [DispId(6)]
            get;
        }
    }
    
    /// <summary>
    /// Passed as AddPortMapping's eTargetType.
    /// </summary>
    [TypeIdentifierAttribute("43e734ca-043d-4a70-9a2c-a8f254063d91", "NETCONLib.tagICS_TARGETTYPE")]
    public enum tagICS_TARGETTYPE {
        
        ICSTT_NAME = 0,
        
        ICSTT_IPADDRESS = 1,
    }
    
    /// <summary>
    /// Flags argument of the EnumPortMappings indexer.
    /// </summary>
    [TypeIdentifierAttribute("43e734ca-043d-4a70-9a2c-a8f254063d91", "NETCONLib.tagSHARINGCONNECTION_ENUM_FLAGS")]
    public enum tagSHARINGCONNECTION_ENUM_FLAGS {
        
        ICSSC_DEFAULT = 0,
        
        ICSSC_ENABLED = 1,
    }
    
    /// <summary>
    /// Passed to EnableSharing and returned by SharingConnectionType.
    /// </summary>
    [TypeIdentifierAttribute("43e734ca-043d-4a70-9a2c-a8f254063d91", "NETCONLib.tagSHARINGCONNECTIONTYPE")]
    public enum tagSHARINGCONNECTIONTYPE {
        
        ICSSHARINGTYPE_PUBLIC = 0,
        
        ICSSHARINGTYPE_PRIVATE = 1,
    }
}
