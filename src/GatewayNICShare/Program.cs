/*
 * Entry point. With no arguments it runs the main form; with a first argument containing UNINSTALL
 * in any letter case it disables sharing on each listed connection.
 */
namespace GatewayNICShare {
    using System;
    using System.Windows.Forms;

    internal static class Program {
        /// <summary>
        /// Windows Forms and the COM sharing objects need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main(string[] args) {
            // Any other argument skips both branches, so no window is shown.
            if (args.Length > 0) {
                if (args[0].ToUpper().Contains("UNINSTALL")) {
                    NetworkConnectionCollection connections = new NetworkConnectionCollection();
                    foreach (NetworkConnection connection in connections) {
                        connection.DisableSharing();
                    }
                    Application.Exit();
                }
            } else {
                AppData.LicenseInvokeRequired = false;
                Application.EnableVisualStyles();
                // Must run before the first window is created, or Windows Forms throws.
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
        }
    }
}
