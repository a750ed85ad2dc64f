/*
 * Tracks licence and trial status, using SerialsManager for key checks and TimeBomb for the trial
 * clock. Depending on the overload, a constructor resets the status properties through Initalise,
 * builds a SerialsManager from the developer name and serial, reads a machine ID, and then
 * validates a key, runs the trial check, or both. Results land in the public properties with
 * private setters, which callers read after construction or after calling a ValidateLicenceKey
 * overload.
 */
using SeriousBit.Licensing;
using System.Reflection;

namespace Product_360_Spin.Helpers
{
    internal class Registration
    {
        const string publicKey = @"YOUR_PUBLIC_KEY";                        // public key for ... product
        const string devSerial = @"YOUR_DEVELOPER_SERIAL";
        const string devName = @"Example Software, Inc";
        public bool IsTrialPeriodActive { get; private set; }
        public bool IsTrialPeriodExpired { get; private set; }
        public bool IsTrialPeriodHacked { get; private set; }
        public int TrialDaysRemaining { get; private set; }
        public string LicenceKey { private get; set; }
        public bool IsLicenceKeyValid { get; private set; }
        public bool IsLicenceKeyExpired { get; private set; }
        public string UserName { get; private set; }
        public string UserEmail { get; private set; }
        public string ProductInformation { get; private set; }
        public string MachineID { get; private set; }

        /// <summary>
        /// Trial length in days, passed to TimeBomb.
        /// </summary>
        const int TRIAL_LENGTH = 14;
        SerialsManager sm;

        public Registration()
        {
            this.Initalise();
            this.sm = new SerialsManager(devName, devSerial);

            getMachineID();
        }

        public Registration(string LicenceKey)
        {
            this.Initalise();
            this.sm = new SerialsManager(devName, devSerial);

            getMachineID();
            // The key is checked with a fresh SerialsManager and is not stored in LicenceKey, so
            // the parameterless ValidateLicenceKey still sees the empty value set by Initalise.
            this.ValidateLicenceKey(LicenceKey);
        }

        public Registration(bool IsTimeBomb)
        {
            this.sm = new SerialsManager(devName, devSerial);

            getMachineID();
            // This constructor skips Initalise, so without a trial check every status property
            // keeps its type default, such as false for IsTrialPeriodExpired.
            if (IsTimeBomb)
                this.trialPeriod();
        }

        public Registration(string LicenceKey, bool WithTimebomb)
        {
            this.Initalise();

            // A blank key skips both SerialsManager and the machine ID; only the trial check can
            // run.
            if (string.IsNullOrWhiteSpace(LicenceKey))
            {
                if (WithTimebomb)
                    this.trialPeriod();
            }
            else
            {
                this.sm = new SerialsManager(devName, devSerial);

                getMachineID();
                this.ValidateLicenceKey(LicenceKey, WithTimebomb);
            }
        }

        void getMachineID()
        {
            // The machine ID is read from the motherboard serial, a disk serial and the physical
            // network adapter's MAC address together.
            MachineInfo[] v = { MachineInfo.MotherboardSerialNumber, MachineInfo.HDDSerialNubmer, MachineInfo.PhysicalAdapterMacAddress };

            // read the machine ID
            var m = MachineInfoReader.ReadMachineID(v);
            MachineID = m.ToString();
        }

        private void Initalise()
        {
            // The defaults read as expired with zero days left, so until trialPeriod runs a
            // trial-based answer fails: ValidateLicenceKey(key, false) with a bad key returns
            // !true, which is false.
            this.IsTrialPeriodActive = true;
            this.TrialDaysRemaining = 0;
            this.IsTrialPeriodExpired = true;
            this.IsTrialPeriodHacked = false;
            this.LicenceKey = "";
            this.IsLicenceKeyValid = false;
            this.IsLicenceKeyExpired = false;
            this.ProductInformation = "";
            this.UserName = "";
            this.UserEmail = "";
        }

        public bool ValidateLicenceKey(string cdKey)
        {
            // Uses a local SerialsManager with the public key set, leaving the sm field untouched.
            SerialsManager sm = new SerialsManager(devName, devSerial);
            sm.PublicKey = publicKey;
            bool r = sm.IsValid(cdKey);

            if (r)
            {
                this.ProductInformation = sm.GetInfo(cdKey);
                // Holds the answer of HasExpirationDate for this key.
                this.IsLicenceKeyExpired = sm.HasExpirationDate(cdKey);
                this.IsLicenceKeyValid = sm.IsValid(cdKey);
            }

            return r;
        }

        public bool ValidateLicenceKey()
        {
            // Reads the LicenceKey property, which only its setter or Initalise fills; a blank key
            // returns false without calling SerialsManager.
            if (string.IsNullOrWhiteSpace(this.LicenceKey))
                return false;

            // The developer name, serial and public key are set on the shared sm before each
            // check, because the constructors create it without a public key.
            this.sm.DeveloperName = devName;
            this.sm.DeveloperSerial = devSerial;
            this.sm.PublicKey = publicKey;
            bool r = this.sm.IsValid(this.LicenceKey);

            if (r)
            {
                this.ProductInformation = this.sm.GetInfo(this.LicenceKey);
                this.IsLicenceKeyExpired = this.sm.HasExpirationDate(this.LicenceKey);
                this.IsLicenceKeyValid = this.sm.IsValid(this.LicenceKey);
            }

            return r;
        }

        public bool ValidateLicenceKey(string cdKey, bool WithTimeBomb)
        {
            if (string.IsNullOrWhiteSpace(cdKey))
                return false;

            this.sm.DeveloperName = devName;
            this.sm.DeveloperSerial = devSerial;
            this.sm.PublicKey = publicKey;

            // A valid key returns true at once and never touches the trial state.
            if (sm.IsValid(cdKey))
            {
                this.ProductInformation = sm.GetInfo(cdKey);
                this.IsLicenceKeyExpired = sm.HasExpirationDate(cdKey);
                this.IsLicenceKeyValid = sm.IsValid(cdKey);

                return true;
            }

            this.IsLicenceKeyValid = false;

            if (WithTimeBomb)
                this.trialPeriod();

            // With a bad key the answer falls back to the trial: true only while TimeBomb reports
            // the trial unexpired. Without WithTimeBomb, IsTrialPeriodExpired keeps whatever it
            // already held, which is true after Initalise.
            return !this.IsTrialPeriodExpired;
        }

        void trialPeriod()
        {
            // Cleared first, so it reads false if creating or updating the TimeBomb throws.
            this.IsTrialPeriodActive = false;

            var module = Assembly.GetExecutingAssembly();
            // ResetTrialPeriod uses the same expression, so both methods build the TimeBomb from
            // the same GUID.
            var guid = module.GetType().GUID;

            TimeBomb t = new TimeBomb(TRIAL_LENGTH, guid);
            t.Update();

            this.IsTrialPeriodActive = t.IsTrialActive;
            this.TrialDaysRemaining = t.DaysLeft;
            this.IsTrialPeriodExpired = t.IsExpired;
            this.IsTrialPeriodHacked = t.IsHacked;
        }

        public void ResetTrialPeriod()
        {
            this.IsTrialPeriodActive = false;

            var module = Assembly.GetExecutingAssembly();
            var guid = module.GetType().GUID;

            TimeBomb t = new TimeBomb(TRIAL_LENGTH, guid);
            // Reset, then Update to recompute the state, then Save; trialPeriod calls only Update.
            t.Reset();
            t.Update();
            t.Save();

            this.IsTrialPeriodActive = t.IsTrialActive;
            this.TrialDaysRemaining = t.DaysLeft;
            this.IsTrialPeriodExpired = t.IsExpired;
            this.IsTrialPeriodHacked = t.IsHacked;
        }
    }
}
