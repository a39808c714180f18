using System.Configuration;

namespace BrimeTro
{
    /// <summary>
    /// The address of the checks service. The appSettings key "BrimeTroServiceURL" in the config of
    /// the program that loads the library (e.g. Cello.exe.config) names one host for both tries;
    /// without it, the main and the backup host are called as before. The address ends in "/" and
    /// the service path ("bankvaluk/", "bankvalint/", "addrval/") follows it.
    /// </summary>
    static class ServiceAddress
    {
        public static string Main
        {
            get { return ConfigurationManager.AppSettings["BrimeTroServiceURL"] ?? "https://www.primary-checks.example/services/"; }
        }

        public static string Backup
        {
            get { return ConfigurationManager.AppSettings["BrimeTroServiceURL"] ?? "https://www.backup-checks.example/services/"; }
        }
    }
}
