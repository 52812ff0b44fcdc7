using System.Collections.Generic;

namespace QuasaDex.Misc.Core.Certificates
{
    public interface INMHostNameVerifier
    {
        /**
         * Verify that the given certificate used for the connection has been issued for the given hostname.
         */
        bool MatchHostnameToCertificate(string hostname, object certificate);

        /**
         * Verify the given hostname against the patterns provided.
         */
        bool MatchHostnameToPattern(string hostname, IList<string> patterns);

        /// <summary>
        /// Single-pattern form of the list overload above.
        /// </summary>
        bool MatchHostnameToPattern(string hostname, string pattern);
    }
}
