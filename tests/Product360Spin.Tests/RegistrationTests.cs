using System;
using System.IO;
using System.Linq;
using Product_360_Spin.Helpers;
using Xunit;

namespace Product360Spin.Tests
{
    /// <summary>
    /// Licence keys and the trial period, through the program's Registration.
    /// </summary>
    [Collection("Serial")]
    public class RegistrationTests
    {
        private const string RefusedKey = "not-a-licence-key";

        [Fact]
        public void LicenceKeyIsRefused()
        {
            var registration = new Registration(RefusedKey);

            Assert.False(registration.IsLicenceKeyValid);
            Assert.False(registration.ValidateLicenceKey(RefusedKey));
        }

        /// <summary>
        /// A refused key falls back to the trial: active on first use, hacked once the stored
        /// first-use date lies in the future. The trial is kept under LocalApplicationData, which
        /// Mono takes from XDG_DATA_HOME, so it is pointed at a temp folder and the user's own
        /// trial is not touched.
        /// </summary>
        [Fact]
        public void TrialIsActiveOnFirstUseAndHackedWhenStartedInTheFuture()
        {
            string oldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            string dataHome = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            try
            {
                var firstUse = new Registration(RefusedKey, true);
                Assert.True(firstUse.IsTrialPeriodActive);
                Assert.Equal(14, firstUse.TrialDaysRemaining);

                string store = Directory.GetFiles(dataHome, "*", SearchOption.AllDirectories).Single();
                File.WriteAllText(store, DateTime.Today.AddDays(3).ToString("yyyy-MM-dd"));

                var clockTurnedBack = new Registration(RefusedKey, true);
                Assert.True(clockTurnedBack.IsTrialPeriodHacked);
                Assert.False(clockTurnedBack.IsTrialPeriodActive);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldDataHome);
                if (Directory.Exists(dataHome))
                {
                    Directory.Delete(dataHome, true);
                }
            }
        }
    }
}
