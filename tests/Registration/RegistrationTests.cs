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

        [Fact]
        public void FullInfoListsTheFilledLicenseeLines()
        {
            string name = Registration.UserName, address = Registration.Address;
            Registration.UserName = "Firma";
            Registration.Address = "";
            Assert.Equal("Firma", Registration.GetFullInfo());
            Registration.Address = "Ulica 1";
            Assert.Equal("Firma\nUlica 1", Registration.GetFullInfo());
            Registration.UserName = name;
            Registration.Address = address;
        }
    }
}
