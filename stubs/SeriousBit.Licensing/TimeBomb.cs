// Stand-in for SeriousBit.Licensing's TimeBomb: a trial period of a set number of days. The date
// of first use is kept per product GUID in a file under the user's LocalApplicationData.
using System;
using System.Globalization;
using System.IO;

namespace SeriousBit.Licensing
{
    /// <summary>
    /// Trial timer. Update reads the stored first-use date, storing today's on the first run, and
    /// sets the trial state from it. A stored date later than today marks the trial as hacked.
    /// </summary>
    public class TimeBomb
    {
        private const string DateFormat = "yyyy-MM-dd";
        private readonly int trialDays;
        private readonly string storeFile;
        private DateTime? firstUse;

        public TimeBomb(int trialDays, Guid productId)
        {
            this.trialDays = trialDays;
            this.storeFile = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "SeriousBit.Licensing", productId.ToString("D") + ".trial");
        }

        public bool IsTrialActive { get; private set; }

        public int DaysLeft { get; private set; }

        public bool IsExpired { get; private set; }

        public bool IsHacked { get; private set; }

        /// <summary>
        /// Reads the first-use date (stored as today on the first run) and sets the trial state.
        /// For example, 14 trial days with first use 3 days ago leave 11 days.
        /// </summary>
        public void Update()
        {
            if (firstUse == null)
            {
                if (File.Exists(storeFile))
                {
                    firstUse = DateTime.ParseExact(File.ReadAllText(storeFile).Trim(), DateFormat, CultureInfo.InvariantCulture);
                }
                else
                {
                    firstUse = DateTime.Today;
                    Save();
                }
            }

            int daysUsed = (DateTime.Today - firstUse.Value.Date).Days;
            IsHacked = daysUsed < 0;
            IsExpired = daysUsed >= trialDays;
            IsTrialActive = !IsHacked && !IsExpired;
            DaysLeft = IsTrialActive ? trialDays - daysUsed : 0;
        }

        /// <summary>
        /// Restarts the trial from today. Update then reads the new date and Save stores it.
        /// </summary>
        public void Reset()
        {
            firstUse = DateTime.Today;
        }

        /// <summary>
        /// Stores the first-use date.
        /// </summary>
        public void Save()
        {
            if (firstUse == null)
            {
                return;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(storeFile));
            File.WriteAllText(storeFile, firstUse.Value.ToString(DateFormat, CultureInfo.InvariantCulture));
        }
    }
}
