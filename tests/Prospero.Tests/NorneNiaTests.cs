using NorneNia;
using Xunit;

namespace Prospero.Tests
{
    public class NorneNiaTests
    {
        [Fact]
        public void TrialLicenseIsValid()
        {
            Assert.False(string.IsNullOrEmpty(LicenseValidator.GetTrialLicense()));
        }
    }
}
