/*
 * Exercises LicenseValidator directly, without a database: a trial key, a tampered copy and a
 * generated permanent key.
 */
using NorneNia;
using Xunit;

namespace Prospero.Tests
{
    // Licence keys are generated, validated and expire.
    public class NorneNiaTests
    {
        [Fact]
        public void KeysValidateAndExpire()
        {
            string trial = LicenseValidator.GetTrialLicense();
            Assert.StartsWith("1;1;1;1;1;0;0011;", LicenseValidator.ValidateLicense(trial));
            Assert.Equal(30, LicenseValidator.IsKeyExpired(trial));

            // The last character always changes (1 becomes 2, anything else becomes 1), so the key
            // is refused and reports 0 days.
            string tampered = trial.Substring(0, trial.Length - 1) + (trial.EndsWith("1") ? "2" : "1");
            Assert.Equal("0;", LicenseValidator.ValidateLicense(tampered));
            Assert.Equal(0, LicenseValidator.IsKeyExpired(tampered));

            string permanent = LicenseValidator.GenerateLicense(5, 4, 3, 2, 1, "Acme", "0011", 0, false);
            // The result repeats GenerateLicense's five numbers and code string.
            Assert.Equal("1;5;4;3;2;1;0011;0;", LicenseValidator.ValidateLicense(permanent));
            Assert.Equal(-1, LicenseValidator.IsKeyExpired(permanent));
        }
    }
}
