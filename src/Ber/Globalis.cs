using System;

namespace Ber
{
    /// <summary>
    /// The program-wide settings: the payroll year and the signed-in user.
    /// </summary>
    public static class Globalis
    {
        public static int SzamfejtesiEvInt = DateTime.Now.Year;

        public static int ElozoSzamfejtesiEvInt
        {
            get { return SzamfejtesiEvInt - 1; }
        }

        public static readonly Felhasznalo Felhasznalo = new Felhasznalo() { Nev = Environment.UserName };
    }

    public class Felhasznalo
    {
        public string Nev;
    }
}
