using System.Configuration;

namespace Ber
{
    public static class KozosParameter
    {
        /// <summary>
        /// Reads a shared parameter from the appSettings of App.config, null when it is absent.
        /// The settings hold one value for every user, so felhasznalonkent changes nothing here.
        /// </summary>
        public static string Lekerdez(string nev, bool felhasznalonkent)
        {
            return ConfigurationManager.AppSettings[nev];
        }
    }
}
