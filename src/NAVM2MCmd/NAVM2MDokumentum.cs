using System;

namespace NAVM2MCmd
{
	/// <summary>
	/// One upload to the gateway, as the company database keeps it.
	/// </summary>
	public class NAVM2MDokumentum
	{
		public int ID { get; set; }
		public string Nev { get; set; }
		public string FileNev { get; set; }
		public string FileID { get; set; }
		public DateTime FeltoltesiIdo { get; set; }
		public DateTime UtolsoStatuszLekerdezesiIdo { get; set; }
		public DateTime? LejaratiIdo { get; set; }
		public int? VirusStatusz { get; set; }
		public int? DokumentumStatusz { get; set; }
		public string ErkeztetesiSzam { get; set; }
		public DateTime MODDATE { get; set; }
		public string MODNEV { get; set; }
	}
}
