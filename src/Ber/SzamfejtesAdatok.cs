/*
 * Holds a payroll's working data in three nested holders, each made fresh per Szamfejtes instance:
 * the base year, the selected month range and the finished table entries.
 */
using System.Collections.Generic;

namespace Ber
{
    public abstract partial class Szamfejtes
    {
        public class AlapAdatok
        {
            /// <summary>
            /// Copied when the object is built, so later changes to Globalis don't reach it.
            /// </summary>
            public int Aktalev = Globalis.SzamfejtesiEvInt;
        }

        /// <summary>
        /// The selected month range, the whole year until it is narrowed.
        /// </summary>
        public class SegitoAdatok
        {
            public int MinKez = 1;
            public int MaxVeg = 12;
        }

        public class Esztablak
        {
            public List<SZEJUT> SzejutLista = new List<SZEJUT>();
        }

        public AlapAdatok Alap = new AlapAdatok();
        public SegitoAdatok Segito = new SegitoAdatok();
        public Esztablak elkeszultEsztablak = new Esztablak();
    }
}
