/*
 * Drives the GatewayNICShare wizard and its program from outside, and checks the stored sharing
 * state through the NETCONLib interfaces. Configurations gives one sharing configuration per
 * connection in enumeration order. Each test relies on index i there being the wizard's i-th list
 * entry. Every test sets a starting state, acts, then reads the state back.
 */
extern alias gateway;

using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using NETCONLib;
using Xunit;
using gateway::GatewayNICShare;

namespace Tests
{
    /// <summary>
    /// Reads the result through NETCONLib's sharing configuration, as the program itself does.
    /// </summary>
    public class GatewayNICShareTests
    {
        private static INetSharingConfiguration[] Configurations()
        {
            NetSharingManager manager = new NetSharingManager();
            // The cast is needed because the collection is only a non-generic IEnumerable.
            return manager.EnumEveryConnection.Cast<INetConnection>().Select(manager.get_INetSharingConfigurationForINetConnection).ToArray();
        }

        /// <summary>
        /// Shows the wizard, picks the two connections and clicks Share; gives the status text.
        /// </summary>
        private static string Share(int publicIndex, int privateIndex)
        {
            using (Form1 wizard = new Form1())
            {
                // Show raises Load, which fills the drop-downs. Without it the lists are empty,
                // setting SelectedIndex to 0 throws, and PerformClick only clicks a button that
                // can be selected.
                wizard.Show();
                ((ComboBox)wizard.Controls["cmbPublic"]).SelectedIndex = publicIndex;
                ((ComboBox)wizard.Controls["cmbPrivate"]).SelectedIndex = privateIndex;
                ((Button)wizard.Controls["btnShare"]).PerformClick();
                return wizard.Controls["lblStatus"].Text;
            }
        }

        [Fact]
        public void WizardSharesFirstAsPublicWithSecondAsPrivate()
        {
            // With three or more connections, this earlier public entry survives only if Share
            // fails to clear the other connections first, and the count of two below would catch
            // that. With exactly two connections, the entry lands on the connection that becomes
            // private anyway.
            Configurations().Last().EnableSharing(tagSHARINGCONNECTIONTYPE.ICSSHARINGTYPE_PUBLIC);
            Assert.Contains("now shares", Share(0, 1));
            INetSharingConfiguration[] configurations = Configurations();
            Assert.Equal(tagSHARINGCONNECTIONTYPE.ICSSHARINGTYPE_PUBLIC, configurations[0].SharingConnectionType);
            Assert.Equal(tagSHARINGCONNECTIONTYPE.ICSSHARINGTYPE_PRIVATE, configurations[1].SharingConnectionType);
            Assert.Equal(2, configurations.Count(c => c.SharingEnabled));
        }

        [Fact]
        public void WizardRefusesTheSameConnectionTwice()
        {
            // Connection 0 starts unshared, so a refused click must leave it unshared.
            Configurations()[0].DisableSharing();
            Assert.Equal("Choose two different connections.", Share(0, 0));
            Assert.False(Configurations()[0].SharingEnabled);
        }

        [Theory]
        [InlineData("/uninstall", false)]
        [InlineData("/install", true)]
        public void OnlyAnUninstallArgumentClearsSharing(string argument, bool stillShared)
        {
            Configurations()[0].EnableSharing(tagSHARINGCONNECTIONTYPE.ICSSHARINGTYPE_PUBLIC);
            // The assembly path is quoted so that a path with spaces stays one argument.
            Process program = Process.Start("mono", "\"" + typeof(Form1).Assembly.Location + "\" " + argument);
            program.WaitForExit();
            Assert.Equal(0, program.ExitCode);
            Assert.Equal(stillShared, Configurations()[0].SharingEnabled);
            // Any covers every connection, so /uninstall must clear all sharing, not just
            // connection 0.
            Assert.Equal(stillShared, Configurations().Any(c => c.SharingEnabled));
        }
    }
}
