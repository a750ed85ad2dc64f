// Stand-in for the licence request service (the maker's licence server, which cannot be had).
// A request is never accepted: every Send is refused, so no licence key is ever issued here.

namespace LicenceService
{
    /// <summary>
    /// Hands a licence key request to the licence server.
    /// </summary>
    public static class LicenceRequestClient
    {
        /// <summary>
        /// Sends the user's name, e-mail and machine ID for the given product. Returns true only
        /// when the server accepts the request; this stand-in's server always refuses.
        /// </summary>
        public static bool Send(string name, string email, string machineId, string product)
        {
            return false;
        }
    }
}
