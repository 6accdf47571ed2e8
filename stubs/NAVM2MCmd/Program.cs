// Stand-in for NAVM2MCmd.exe, the helper that talks to NAV's M2M gateway, which can't be had here.
// It answers the commands that NAVM2MManager sends with one NAVM2MStatusz XML, written to the
// anonymous pipe whose handle is the first argument. An upload is kept in a folder under the
// temporary directory, named by its fileID, so that a continued upload finds it.
using System;
using System.IO;
using System.IO.Pipes;
using System.Security.Cryptography;
using System.Text;

namespace NAVM2MCmd
{
	static class Program
	{
		private static readonly string Tarolo = Path.Combine(Path.GetTempPath(), "NAVM2MCmd");

		// NAVM2MCmd.exe {pipeHandle} {command} username password {nonce or signatureKey} {signatureKey1Part, fullPath or fileID}
		static void Main(string[] args)
		{
			NAVM2MStatusz statusz = Valasz(args[1], args[2], args[3], args[4], args[5]);
			using (AnonymousPipeClientStream pipe = new AnonymousPipeClientStream(PipeDirection.Out, args[0]))
			using (StreamWriter writer = new StreamWriter(pipe))
			{
				writer.Write(NAVM2MStatusz.Serialize(statusz));
			}
		}

		private static NAVM2MStatusz Valasz(string parancs, string userName, string password, string kulcs, string ertek)
		{
			NAVM2MStatusz s = new NAVM2MStatusz();
			if (parancs == "AKTIVALAS")
			{
				if (userName.Length == 0 || password.Length == 0)
				{
					s.errorMessage = "Hiányzó felhasználónév vagy jelszó";
					return s;
				}
				s.signatureKey2Part = Ujjlenyomat(Encoding.UTF8.GetBytes(kulcs + ertek));
			}
			else if (parancs == "UPLOAD")
			{
				if (!File.Exists(ertek))
				{
					s.errorMessage = "Az állomány nem található: " + ertek;
					return s;
				}
				s.fileID = Ujjlenyomat(File.ReadAllBytes(ertek));
				Directory.CreateDirectory(Tarolo);
				File.Copy(ertek, Path.Combine(Tarolo, s.fileID), true);
				s.fullPath = ertek;
				s.virusScanResult = NAVM2MCmdCommon.VirusScanResult.WAITING;
				s.RetensionTime = DateTime.Now.AddDays(30);
			}
			else if (parancs == "CONTINUE_UPLOAD")
			{
				string tarolt = Path.Combine(Tarolo, ertek);
				if (!File.Exists(tarolt))
				{
					s.errorMessage = "Ismeretlen fileID: " + ertek;
					return s;
				}
				s.fileID = ertek;
				s.virusScanResult = NAVM2MCmdCommon.VirusScanResult.PASSED;
				s.documentStatus = NAVM2MCmdDocument.DocumentStatus.SUBMITTED;
				s.ArrivalNumber = "M2M-" + ertek.Substring(0, 12).ToUpperInvariant();
				s.RetensionTime = File.GetLastWriteTime(tarolt).AddDays(30);
			}
			else
			{
				s.errorMessage = "Ismeretlen parancs: " + parancs;
				return s;
			}
			s.result = true;
			return s;
		}

		private static string Ujjlenyomat(byte[] adat)
		{
			using (SHA256 sha = SHA256.Create())
			{
				return BitConverter.ToString(sha.ComputeHash(adat)).Replace("-", "").ToLowerInvariant();
			}
		}
	}
}
