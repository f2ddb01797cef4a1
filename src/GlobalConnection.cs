/*
 * Returns the WRLJOB connection string from configuration; a missing entry throws.
 */
using System.Configuration;

namespace WRLJOB
{
    public class GlobalConnection
    {
        public static string common()
        {
            return ConfigurationManager.ConnectionStrings["WRLJOB"].ConnectionString;
        }
    }
}
