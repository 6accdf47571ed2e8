/*
 * Keeps one lazily created, shared table of form version strings keyed by year and form code. The
 * constructor seeds default versions for the current settlement year, and also for the previous
 * year for three of the codes, using the years from Globalis. ListaFeltoltes then merges in
 * version data from the service, and LekerdezVerzio reads a version, logging and returning "0.0"
 * when the pair is missing.
 */
using System.Collections.Generic;

namespace Ber
{
    /// <summary>
    /// A WCF szervizből leolvasott nyomtatványok verziók tárolására szolgáló objektum.
    /// Egyszerűségért statikus, de singleton pattern is lehetne.
    /// </summary>
    class NyomtatvanyVerzioWrapper
    {
        /// <summary>
        /// The instance is built on first read, so the seeded years are the Globalis values at that
        /// moment.
        /// </summary>
        internal static NyomtatvanyVerzioWrapper Wrapper
        {
            get
            {
                if (nyomtatvanyVerzioWrapper == null)
                {
                    nyomtatvanyVerzioWrapper = new NyomtatvanyVerzioWrapper();
                }
                return nyomtatvanyVerzioWrapper;
            }
        }



        public const string N_01 = "01";
        public const string N_08 = "08";
        public const string N_08_INT = "08INT";
        public const string N_58 = "58";
        public const string N_NY = "NY";

        public const string N_41 = "T1041";
        public const string N_42E = "T1042E";
        public const string N_44D = "T1044D";

        public const string N_KIVA = "KIVA";
        public const string N_VHJOV = "VHJOV";
        public const string N_BEVTERVK = "BEVTERVK";

        public const string N_53 = "53";
        public const string N_K71 = "K71";
        public const string N_K91 = "K91";


        /// <summary>
        /// Lookups must use the same year and the same code string that were stored.
        /// </summary>
        Dictionary<kulcs, string> verziok;

        public NyomtatvanyVerzioWrapper()
        {
            // Dictionary.Add throws on a duplicate key, so each code may be seeded at most once
            // per year.
            verziok = new Dictionary<kulcs, string>();

            Idei(N_01, "4.0");
            Idei(N_08, "5.0");
            Idei(N_08_INT, "1.0");
            Idei(N_58, "6.0");
            Idei(N_NY, "49.0");

            Idei(N_41, "4.0");
            Tavalyi(N_41, "4.0");

            Idei(N_42E, "2.0");
            Tavalyi(N_42E, "2.0");

            Idei(N_44D, "1.0");
            Tavalyi(N_44D, "1.0");

            Idei(N_KIVA, "2.0");
            Idei(N_VHJOV, "7.0");
            Idei(N_BEVTERVK, "9.0");

            Idei(N_53, "1.0");
            Idei(N_K71, "1.0");
            Idei(N_K91, "1.0");

        }

        private void Idei(string nev, string verzio)
        {
            verziok.Add(new kulcs() { ev = Globalis.SzamfejtesiEvInt, nev = nev }, verzio);
        }
        private void Tavalyi(string nev, string verzio)
        {
            verziok.Add(new kulcs() { ev = Globalis.ElozoSzamfejtesiEvInt, nev = nev }, verzio);
        }

        public void ListaFeltoltes(WCFServiceFS.NyomtatvanyVerziok[] elemek)
        {
            for (int i = 0; i < elemek.Length; i++)
            {
                // Items older than the previous settlement year are skipped: if that year is Y, an
                // item for Y-1 is ignored while Y and Y+1 are kept.
                if (elemek[i].Ev >= Globalis.ElozoSzamfejtesiEvInt)
                {
                    kulcs k = new kulcs() { ev = elemek[i].Ev, nev = elemek[i].Nev };
                    // A service value replaces the seeded default for the same year and code, and
                    // an unknown pair is added.
                    if (verziok.ContainsKey(k))
                    {
                        verziok[k] = elemek[i].Verzio;
                    }
                    else
                    {
                        verziok.Add(k, elemek[i].Verzio);
                    }
                }
            }

        }

        public string LekerdezVerzio(int ev, string nev)
        {
            kulcs k = new kulcs() { ev = ev, nev = nev };

            if (verziok.ContainsKey(k))
            {
                return verziok[k];
            }
            else
            {
                log.Error(string.Format("Hiányzó nyomtatvány verzió : {0}-{1}", ev, nev));
                // Unknown pairs return "0.0" rather than null.
                return "0.0";
            }
        }


        // Statikus tagváltozók ----------------------------
        private static readonly log4net.ILog log
        = log4net.LogManager.GetLogger(System.Reflection.MethodBase
           .GetCurrentMethod().DeclaringType);

        static NyomtatvanyVerzioWrapper nyomtatvanyVerzioWrapper = null;


        /// <summary>
        /// Default struct equality compares both the year and the code.
        /// </summary>
        private struct kulcs
        {
            public int ev;
            public string nev;
        }
    }
}
