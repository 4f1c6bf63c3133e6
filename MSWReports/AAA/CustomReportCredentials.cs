/*
 * Holds a report server user name and password and hands them out as network credentials.
 */
using System.Net;

namespace MSWReports.AAA
{
    /// <summary>User name and password for the report server.</summary>
    public class CustomReportCredentials
    {
        private readonly string user, password;

        public CustomReportCredentials(string user, string password)
        {
            this.user = user;
            this.password = password;
        }

        /// <summary>
        /// Each read builds a new NetworkCredential from the stored pair.
        /// </summary>
        public ICredentials NetworkCredentials => new NetworkCredential(user, password);
    }
}
