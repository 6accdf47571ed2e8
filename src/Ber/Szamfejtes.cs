/*
 * Filters record lists: one method keeps the records whose IDOSZAK falls in a month range and that
 * are flagged AKTUALIS but not HOKOZI; the other returns entries from another instance's
 * SzejutLista.
 */
using System;
using System.Collections.Generic;
using Ber;
namespace Ber
{
    public abstract partial class Szamfejtes
    {
        public enum Tipus
        {
            Vallalkozo,
            Alkalmazott,
            Egyeb,
			Egyszerusitett
        };
        public List<SZAMFEJT> AzUdiSzures(List<SZAMFEJT> minden)
        {
            // Only the Month of these dates is compared, and the DateTime constructor throws if
            // MinKez or MaxVeg is outside 1–12.
            DateTime KezdoDatum = new DateTime(Alap.Aktalev, Segito.MinKez, 1);
            DateTime VegDatum = new DateTime(Alap.Aktalev, Segito.MaxVeg, 1);

            return minden.FindAll(
            delegate (SZAMFEJT sz)
            { return sz.IDOSZAK >= KezdoDatum.Month && sz.IDOSZAK <= VegDatum.Month
                && sz.AKTUALIS && !sz.HOKOZI; });
        }

        public List<SZEJUT> AzHoOpciok(SZEJUT szejut, Szamfejtes kap)
        {
            // The strict ID comparison excludes szejut itself and keeps only lower-ID entries that
            // share its EGYEBAZ.
            return kap.elkeszultEsztablak.SzejutLista.FindAll(e => e.EGYEBAZ == szejut.EGYEBAZ && e.ID < szejut.ID);
        }
    }
}
