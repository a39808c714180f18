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
            get { return Setting ?? "https://www.primary-checks.example/services/"; }
        }

        public static string Backup
        {
            get { return Setting ?? "https://www.backup-checks.example/services/"; }
        }

        // Read from the program's config file itself: under Mono, once System.Web's configuration is touched (a SOAP
        // client, e.g. the SMS one), ConfigurationManager.AppSettings reads "<entry exe>.config" in the application
        // folder instead, which in an AppDomain with a config file of its own (a test runner's) is another file.
        static string Setting
        {
            get { return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["BrimeTroServiceURL"]?.Value; }
        }
    }
}
