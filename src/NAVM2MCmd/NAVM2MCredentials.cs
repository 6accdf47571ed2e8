/*
 * Supplies the credentials for NAVM2MManager. The user name comes from a stored parameter, while
 * the password and signing key are asked for once in a modal form and then kept in static fields.
 */
using Ber;

namespace NAVM2MCmd
{
	public class NAVM2MCredentials
	{
		private static string _FelhasznaloJelszo = null;

		public static bool Aktivalt
		{
			get
			{
				return KozosParameter.Lekerdez("NAVM2MAlairoKulcs", false) != null;
			}
		}

		public static string FelhasznaloNev
		{
			get { return KozosParameter.Lekerdez("NAVM2MFelhasznaloNev", true); }
		}

		public static void Reset()
		{
			_FelhasznaloJelszo = null;
		}

		public static string FelhasznaloJelszo
		{
			get
			{

				// After Reset the cache is null, so the next read prompts again.
				if (_FelhasznaloJelszo == null)
				{
					GetAuthData();
				}
				return _FelhasznaloJelszo;
			}
		}

		private static void GetAuthData()
		{
			NAVM2MJelszoForm form = new NAVM2MJelszoForm();
			form.ShowModal();

			AlairoKulcs = form.AlairoKulcs;
			_FelhasznaloJelszo = form.Jelszo;
		}
		public static string AlairoKulcs;
	}
}
