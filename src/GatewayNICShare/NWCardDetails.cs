/*
 * Plain record for one network adapter: name, description, index, IP and MAC addresses, and DHCP
 * state, filled in by the constructor.
 */
namespace GatewayNICShare {
    internal class NWCardDetails {
        public string NICName;
        public string NICDescription;
        public string NICIndex;
        public string IPAddress;
        public string MACAddress;
        public bool isDHCPenabled;

        /// <summary>
        /// Arguments are positional, so callers must keep this order; the index arrives as a
        /// string.
        /// </summary>
        public NWCardDetails(string name, string description, string index, string ip, string mac, bool DHCPstate) {
            NICIndex = index;
            NICDescription = description;
            NICName = name;
            IPAddress = ip;
            MACAddress = mac;
            isDHCPenabled = DHCPstate;
        }
    }
}
