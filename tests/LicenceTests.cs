/*
 * Checks that an unrecognised licence key entered in the licence form is refused with a message
 * and leaves MainWindow.registered false.
 */
using System.Windows.Forms;
using Xunit;

namespace VistaPlan.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void AWrongKeyIsRefusedAndLeavesTheProgramUnregistered()
        {
            MainWindow Main = Behind.Start();
            FrmLicence L = new FrmLicence(Main);
            // Cleared first, so the last check would catch a key that was accepted.
            Main.registered = false;
            L.Show();
            ((TextBox)Behind.Field(L, "TBEmail")).Text = "jean@exemple.be";
            ((TextBox)Behind.Field(L, "TXTBLicence")).Text = "ABCDEFGHIJ";
            Behind.Click(L, "BTOK_Click");

            Assert.Contains("License incorrecte", Behind.Messages);
            Assert.False(Main.registered);
            L.Close();
        }
    }
}
