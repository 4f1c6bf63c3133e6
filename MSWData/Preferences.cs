/*
 * The program's settings, read from its App.config: the database connection, the report server
 * (SSRS) address and account, and the operator the program runs for.
 */
using System.Configuration;

namespace MSWData
{
    public static class Preferences
    {
        public static string ConnectionString => ConfigurationManager.ConnectionStrings["MSW"].ConnectionString;
        public static string SSRS_URL => ConfigurationManager.AppSettings["SSRS_URL"];
        public static string SSRSUser => ConfigurationManager.AppSettings["SSRSUser"];
        public static string SSRSPassword => ConfigurationManager.AppSettings["SSRSPassword"];
        public static string Operater => ConfigurationManager.AppSettings["Operater"];
    }
}
