// Stand-in for SeriousBit.Licensing's SerialsManager: checks a licence key against the
// developer's public key. The public key in Registration is a placeholder, so no key can be
// verified here: every key is refused.
namespace SeriousBit.Licensing
{
    /// <summary>
    /// Serial checker that refuses every key, so a licence check never passes.
    /// </summary>
    public class SerialsManager
    {
        public SerialsManager(string developerName, string developerSerial)
        {
            DeveloperName = developerName;
            DeveloperSerial = developerSerial;
        }

        public string PublicKey { private get; set; }

        public string DeveloperName { private get; set; }

        public string DeveloperSerial { private get; set; }

        /// <summary>
        /// No key is valid.
        /// </summary>
        public bool IsValid(string serial)
        {
            return false;
        }

        /// <summary>
        /// A refused key carries no product information.
        /// </summary>
        public string GetInfo(string serial)
        {
            return string.Empty;
        }

        /// <summary>
        /// A refused key carries no expiration date.
        /// </summary>
        public bool HasExpirationDate(string serial)
        {
            return false;
        }
    }
}
