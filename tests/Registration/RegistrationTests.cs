/*
 * Checks that Registration, once initialised and given a caption prefix, writes the licensee and a
 * free-edition mark into the first open window's title and leaves demo mode off.
 */
using System.Windows.Forms;
using Xunit;

namespace Tests.RegistrationTests
{
    public class RegistrationTests
    {
        [Fact]
        public void StartShowsTheLicenseeAndTheFreeEditionInTheMainCaption()
        {
            // The caption goes to the first open window: windows other tests left open go first.
            Form[] otwarte = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(otwarte, 0);
            // OpenForms is copied first because disposing a form removes it from that collection
            // while it would be enumerated.
            foreach (Form otwarta in otwarte)
                otwarta.Dispose();
            using (Form okno = new Form())
            {
                okno.Show();
                Registration.Initialise(262144u, false, "PL");
                Registration.CheckRegisterData("Registered for:");
                Assert.Equal(Application.ProductName + " - Registered for: " + Registration.UserName + " (FREE VERSION)", okno.Text);
                Assert.False(Registration.IsDemo);
            }
        }
    }
}
