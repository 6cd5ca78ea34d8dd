/*
 * Process-wide flag store; Main sets LicenseInvokeRequired false before showing the form.
 */
namespace GatewayNICShare {
    internal static class AppData {
        public static bool LicenseInvokeRequired = false;
    }
}
