using System.Windows.Forms;
using Xunit;

namespace Tests.RegistrationTests
{
    public class RegistrationTests
    {
        [Fact]
        public void StartShowsTheLicenseeAndTheFreeEditionInTheMainCaption()
        {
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
