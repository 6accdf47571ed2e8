/*
 * Stores and classifies the records of uploaded files. UjDokumentum saves a new row from a status
 * returned by NAVM2MManager, DokumentumFrissit overwrites it from a later status, and
 * DokumentumTorol deletes it; each saves immediately. Nyitott, StatuszSzoveg and Elfogadott read
 * the stored integer codes back and rebuild a NAVM2MStatusz through Konvertal, so they can reuse
 * its VegzetesHiba rule.
 */
using Ber;
using ClassExtensions;
using System;
using System.Collections.Generic;

namespace NAVM2MCmd
{
	public class NAVM2MAdatbazisManager
	{
		public static void UjDokumentum(NAVM2MStatusz statusz)
		{
			// The enum codes are stored as nullable ints, so a status that has no scan or document
			// state yet can still be saved.
			var ujDokumentum = new NAVM2MDokumentum()
			{
				Nev = System.IO.Path.GetFileName(statusz.fullPath),
				FileNev = statusz.fullPath,
				FileID = statusz.fileID,
				FeltoltesiIdo = DateTime.Now,
				UtolsoStatuszLekerdezesiIdo = DateTime.Now,
				LejaratiIdo = statusz.RetensionTime,
				VirusStatusz = (int?)statusz.virusScanResult,
				DokumentumStatusz = (int?)statusz.documentStatus,
				ErkeztetesiSzam = statusz.ArrivalNumber,
				MODDATE = DateTime.Now,
				MODNEV = Globalis.Felhasznalo.Nev
			};
			Adatbazis.DB.vallalat.NAVM2MDokumentum.Add(ujDokumentum);
			Adatbazis.DB.SaveDB(true, true, false);
		}

		/// <summary>
		/// With csakNyitottak false, every row is returned. With true, only rows that Nyitott
		/// accepts are kept, which drops submitted and fatally failed documents.
		/// </summary>
		public static List<NAVM2MDokumentum> DokumentumLista(bool csakNyitottak)
		{
			List<NAVM2MDokumentum> retvalue = new List<NAVM2MDokumentum>();
			foreach (NAVM2MDokumentum sor in Adatbazis.DB.vallalat.NAVM2MDokumentum)
			{
				if (csakNyitottak && !Nyitott(sor))
				{
					continue;
				}
				retvalue.Add(sor);
			}
			return retvalue;
		}

		/// <summary>
		/// SUBMITTED must be tested first, because VegzetesHiba returns true for a PASSED scan with
		/// a SUBMITTED document. A row with no codes at all counts as open.
		/// </summary>
		public static bool Nyitott(NAVM2MDokumentum elem)
		{
			NAVM2MStatusz s = Konvertal(elem);
			s.documentStatus = (NAVM2MCmdDocument.DocumentStatus?)elem.DokumentumStatusz;
			s.virusScanResult = (NAVM2MCmdCommon.VirusScanResult?)elem.VirusStatusz;
			if (s.documentStatus == NAVM2MCmdDocument.DocumentStatus.SUBMITTED)
			{
				return false;
			}
			else if (s.VegzetesHiba)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// A missing expiry becomes Segedeszkoz.TavoliJovo, since RetensionTime is not nullable;
		/// fullPath is left unset.
		/// </summary>
		private static NAVM2MStatusz Konvertal(NAVM2MDokumentum elem)
		{
			NAVM2MStatusz s = new NAVM2MStatusz();

			s.documentStatus = (NAVM2MCmdDocument.DocumentStatus?)elem.DokumentumStatusz;
			s.virusScanResult = (NAVM2MCmdCommon.VirusScanResult?)elem.VirusStatusz;
			s.fileID = elem.FileID;
			s.ArrivalNumber = elem.ErkeztetesiSzam;
			s.RetensionTime = elem.LejaratiIdo ?? Segedeszkoz.TavoliJovo;

			return s;
		}

		/// <summary>
		/// Document state is checked before scan state and the first match wins. For example,
		/// PASSED with UNDER_SUBMIT gives the VALIDATED text, while PASSED with no document state
		/// gives the WAITING text.
		/// </summary>
		public static string StatuszSzoveg(NAVM2MDokumentum elem)
		{
			NAVM2MStatusz s = Konvertal(elem);

			if (s.documentStatus == NAVM2MCmdDocument.DocumentStatus.SUBMITTED)
			{
				return "Elfogadva";
			}
			else if (s.documentStatus == NAVM2MCmdDocument.DocumentStatus.UNDER_SUBMIT)
			{
				return "Elfogadásra vár";
			}
			else if (s.documentStatus == NAVM2MCmdDocument.DocumentStatus.VALIDATED)
			{
				return "Elfogadásra vár";
			}
			else if (s.documentStatus == NAVM2MCmdDocument.DocumentStatus.UNDER_VALIDATION)
			{
				return "Elfogadásra vár";
			}
			else if (s.virusScanResult == NAVM2MCmdCommon.VirusScanResult.PASSED)
			{
				return "Validálásra vár";
			}
			else if (s.virusScanResult == NAVM2MCmdCommon.VirusScanResult.WAITING)
			{
				return "Validálásra vár";
			}
			else if (s.VegzetesHiba)
			{
				return "Hibás";
			}
			else
			{
				return "Nem ismert";
			}
		}

		internal static void DokumentumFrissit(NAVM2MDokumentum sor, NAVM2MStatusz statusz)
		{
			sor.UtolsoStatuszLekerdezesiIdo = DateTime.Now;
			sor.LejaratiIdo = statusz.RetensionTime;
			// Both statusz statuses must be set, because .Value and the (int) cast on a null
			// nullable throw InvalidOperationException. A PASSED scan leaves the stored scan code
			// unchanged, and an empty arrival number keeps the stored one.
			if (statusz.virusScanResult.Value != NAVM2MCmdCommon.VirusScanResult.PASSED)
			{
				sor.VirusStatusz = (int)statusz.virusScanResult.Value;
			}
			sor.DokumentumStatusz = (int)statusz.documentStatus;
			if (statusz.ArrivalNumber.NotNullOrEmpty())
			{
				sor.ErkeztetesiSzam = statusz.ArrivalNumber;
			}
			sor.MODDATE = DateTime.Now;
			sor.MODNEV = Globalis.Felhasznalo.Nev;
			Adatbazis.DB.SaveDB(true, true, false);
		}

		internal static void DokumentumTorol(NAVM2MDokumentum sor)
		{
			Adatbazis.DB.DbForintBer.NAVM2MDokumentum.DeleteObject(sor);
			Adatbazis.DB.SaveDB(true, true, false);
		}

		public static bool Elfogadott(NAVM2MDokumentum elem)
		{
			if (elem.DokumentumStatusz == (int)NAVM2MCmdDocument.DocumentStatus.SUBMITTED)
				return true;
			return false;
		}
	}
}
