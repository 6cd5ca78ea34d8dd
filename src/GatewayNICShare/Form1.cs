/*
 * Lists the machine's network connections in two drop-downs and shows adapter details for
 * whichever entry is picked in each. On Share, it makes the first choice the public side of
 * connection sharing and the second choice the private side. Load fills both lists from one
 * NetworkConnectionCollection kept in a field, and the click handler uses a combo's SelectedIndex
 * as an index back into that collection. The details come from System.Net.NetworkInformation,
 * matched to a connection by name.
 */
namespace GatewayNICShare {
    using System;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using NETCONLib;

    /// <summary>
    /// The wizard: shares the internet access of the connection picked first with the local
    /// network connection picked second.
    /// </summary>
    public partial class Form1 : Form {
        /// <summary>
        /// Enumerated once on Load to fill both lists, so combo index i names the i-th connection
        /// of this enumeration; btnShare_Click indexes it with that same number.
        /// </summary>
        private NetworkConnectionCollection connections;

        public Form1() {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e) {
            connections = new NetworkConnectionCollection();
            foreach (NetworkConnection connection in connections) {
                cmbPublic.Items.Add(connection.Name);
                cmbPrivate.Items.Add(connection.Name);
            }
        }

        private void cmbPublic_SelectedIndexChanged(object sender, EventArgs e) {
            lblPublicDetails.Text = Describe(cmbPublic.Text);
        }

        private void cmbPrivate_SelectedIndexChanged(object sender, EventArgs e) {
            lblPrivateDetails.Text = Describe(cmbPrivate.Text);
        }

        /// <summary>
        /// The details of the adapter whose network interface has the connection's name.
        /// </summary>
        private static string Describe(string name) {
            // First throws InvalidOperationException when no interface has exactly this name, so
            // every listed connection name must also be an interface name.
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().First(n => n.Name == name);
            IPInterfaceProperties properties = nic.GetIPProperties();
            // IPv6 addresses are skipped; an adapter with only IPv6 leaves ipv4 null and shows an
            // empty IP below.
            UnicastIPAddressInformation ipv4 = properties.UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
            IPv4InterfaceProperties ipv4Properties = properties.GetIPv4Properties();
            NWCardDetails details = new NWCardDetails(nic.Name, nic.Description, ipv4Properties.Index.ToString(), ipv4 == null ? "" : ipv4.Address.ToString(), nic.GetPhysicalAddress().ToString(), ipv4Properties.IsDhcpEnabled);
            return string.Format("{0}, index {1}\nIP {2}, MAC {3}, DHCP {4}", details.NICDescription, details.NICIndex, details.IPAddress, details.MACAddress, details.isDHCPenabled ? "on" : "off");
        }

        private void btnShare_Click(object sender, EventArgs e) {
            // SelectedIndex is -1 while nothing is picked, and equal indexes would make one
            // connection both public and private.
            if (cmbPublic.SelectedIndex < 0 || cmbPrivate.SelectedIndex < 0 || cmbPublic.SelectedIndex == cmbPrivate.SelectedIndex) {
                lblStatus.Text = "Choose two different connections.";
                return;
            }
            // Sharing is turned off on every connection first, so sharing left from an earlier run
            // or on a third connection is cleared before the two new roles are set.
            foreach (NetworkConnection connection in connections) {
                connection.DisableSharing();
            }
            connections[cmbPublic.SelectedIndex].EnableSharing(tagSHARINGCONNECTIONTYPE.ICSSHARINGTYPE_PUBLIC);
            connections[cmbPrivate.SelectedIndex].EnableSharing(tagSHARINGCONNECTIONTYPE.ICSSHARINGTYPE_PRIVATE);
            lblStatus.Text = cmbPublic.Text + " now shares its internet access with " + cmbPrivate.Text + ".";
        }
    }
}
