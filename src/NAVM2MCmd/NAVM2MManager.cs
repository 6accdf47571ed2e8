/*
 * Runs NAVM2MCmd.exe as a child process for each remote operation and reads its outcome back as
 * XML over an anonymous pipe. Each call puts the pipe's client handle first on the command line,
 * then the command word, then the quoted arguments. It then starts the process, reads the pipe to
 * its end, deserializes a NAVM2MStatusz and waits up to a minute for the process to exit. The
 * state field is shared between calls on one instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using log4net;

namespace NAVM2MCmd
{
	internal class NAVM2MManager
	{
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		// "AKTIVALAS" : NAVM2MCmd.exe {pipeHandle} AKTIVALAS username password nonce signatureKey1Part
		// "UPLOAD" : NAVM2MCmd.exe {pipeHandle} UPLOAD username password signatureKey fullPath
		// "CONTINUE_UPLOAD" : NAVM2MCmd.exe {pipeHandle} CONTINUE_UPLOAD username password signatureKey fileID

		private NAVM2MStatusz state;

		public NAVM2MManager()
		{
			state = new NAVM2MStatusz();
			state.virusScanResult = null;
		}

		/// <summary>
		/// Follows the Windows command-line parsing convention: backslashes are literal unless they
		/// precede a quote, so before an embedded quote they are doubled plus one, and before the
		/// closing quote they are doubled. For example, a\"b becomes "a\\\"b", and c:\dir\ becomes
		/// "c:\dir\\". Null becomes an empty quoted argument.
		/// </summary>
		private static string QuoteArgument(string value)
		{
			if (value == null)
			{
				return "\"\"";
			}
			StringBuilder sb = new StringBuilder("\"");
			int backslashes = 0;
			foreach (char ch in value)
			{
				if (ch == '\\')
				{
					backslashes++;
					continue;
				}
				if (ch == '"')
				{
					sb.Append('\\', backslashes * 2 + 1);
					sb.Append('"');
				}
				else
				{
					sb.Append('\\', backslashes);
					sb.Append(ch);
				}
				backslashes = 0;
			}
			sb.Append('\\', backslashes * 2);
			sb.Append('"');
			return sb.ToString();
		}

		public NAVM2MStatusz Activation(string userName, string password, string nonce, string signatureKey1Part)
		{
			using (new Ber.HourGlass())
			{
				// Cleared first, so if the read or parse fails the returned state has result
				// false, though its other fields stay from the previous call.
				state.result = false;

				Process navm2mProcess = new Process();
				navm2mProcess.StartInfo.FileName = "NAVM2MCmd.exe";
				using (AnonymousPipeServerStream pipeServer = new AnonymousPipeServerStream(PipeDirection.In, System.IO.HandleInheritability.Inheritable))
				{
					// The argument order must match the AKTIVALAS line in the comment above.
					navm2mProcess.StartInfo.Arguments = String.Format("{0} {1} {2} {3} {4} {5}",
						pipeServer.GetClientHandleAsString(),
						"AKTIVALAS",
						QuoteArgument(userName),
						QuoteArgument(password),
						QuoteArgument(nonce),
						QuoteArgument(signatureKey1Part));

					navm2mProcess.StartInfo.UseShellExecute = false;
					navm2mProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
					navm2mProcess.Start();
					// The parent's copy of the client handle must be released after Start.
					// Otherwise the write end stays open in this process, and ReadToEnd would
					// never reach end of stream after the child exits.
					pipeServer.DisposeLocalCopyOfClientHandle();

					try
					{
						// Reading the whole pipe before WaitForExit keeps the child from blocking
						// on a full pipe buffer. A read error or malformed XML is only logged.
						using (StreamReader sr = new System.IO.StreamReader(pipeServer))
						{
							state = NAVM2MStatusz.Deserialize(sr.ReadToEnd());
						}
					}
					catch (Exception e)
					{
						log.Error("Hiba az aktiválás közben:", e);
					}
				}
				// Waits at most 60 seconds. Close then frees the Process object's resources
				// without ending the child.
				navm2mProcess.WaitForExit(60 * 1000);
				navm2mProcess.Close();
			}
			return state;
		}

		public NAVM2MStatusz FileUpload(string userName, string password, string signatureKey, string fullPath, int timeoutSec = 10)
		{
			// Returns null without starting a process when any credential is null. A null fullPath
			// is sent as an empty quoted argument.
			if (userName == null || password == null || signatureKey == null)
			{
				return null;
			}
			else
			{
				using (new Ber.HourGlass())
				{
					state.result = false;

					Process navm2mProcess = new Process();
					navm2mProcess.StartInfo.FileName = "NAVM2MCmd.exe";
					using (AnonymousPipeServerStream pipeServer = new AnonymousPipeServerStream(PipeDirection.In, System.IO.HandleInheritability.Inheritable))
					{
						navm2mProcess.StartInfo.Arguments = String.Format("{0} {1} {2} {3} {4} {5}",
									pipeServer.GetClientHandleAsString(),
									"UPLOAD",
									QuoteArgument(userName),
									QuoteArgument(password),
									QuoteArgument(signatureKey),
									QuoteArgument(fullPath));

						navm2mProcess.StartInfo.UseShellExecute = false;
						navm2mProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
						navm2mProcess.Start();
						pipeServer.DisposeLocalCopyOfClientHandle();

						try
						{
							using (StreamReader sr = new System.IO.StreamReader(pipeServer))
							{
								state = NAVM2MStatusz.Deserialize(sr.ReadToEnd());
							}

						}
						catch (Exception e)
						{
							log.Error("Hiba az állomány feltöltése közben:", e);
						}
					}
					navm2mProcess.WaitForExit(60 * 1000);
					navm2mProcess.Close();
				}
				return state;
			}
		}

		/// <summary>
		/// Same flow as FileUpload, but with CONTINUE_UPLOAD and a fileID in place of the path.
		/// </summary>
		public NAVM2MStatusz ContinueFileUpload(string userName, string password, string signatureKey, string fileID, int timeoutSec = 10)
		{
			if (userName == null || password == null || signatureKey == null)
			{
				return null;
			}
			else
			{
				using (new Ber.HourGlass())
				{
					state.result = false;

					Process navm2mProcess = new Process();
					navm2mProcess.StartInfo.FileName = "NAVM2MCmd.exe";
					using (AnonymousPipeServerStream pipeServer = new AnonymousPipeServerStream(PipeDirection.In, System.IO.HandleInheritability.Inheritable))
					{
						navm2mProcess.StartInfo.Arguments = String.Format("{0} {1} {2} {3} {4} {5}",
							pipeServer.GetClientHandleAsString(),
							"CONTINUE_UPLOAD",
							QuoteArgument(userName),
							QuoteArgument(password),
							QuoteArgument(signatureKey),
							QuoteArgument(fileID));

						navm2mProcess.StartInfo.UseShellExecute = false;
						navm2mProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
						navm2mProcess.Start();
						pipeServer.DisposeLocalCopyOfClientHandle();

						try
						{
							using (StreamReader sr = new System.IO.StreamReader(pipeServer))
							{
								state = NAVM2MStatusz.Deserialize(sr.ReadToEnd());
							}
						}
						catch (Exception e)
						{
							log.Error("Hiba az állomány feltöltése közben:", e);
						}
					}
					navm2mProcess.WaitForExit(60 * 1000);
					navm2mProcess.Close();
				}
				return state;
			}
		}

		public NAVM2MCmdCommon.VirusScanResult GetFileStatus(string fileID)
		{
			return NAVM2MCmdCommon.VirusScanResult.OTHER_ERROR;
		}

		public NAVM2MCmdDocument.CreateDocumentResult CreateDocument(string signatureKey, string fileID)
		{
			return NAVM2MCmdDocument.CreateDocumentResult.OTHER_ERROR;
		}

		public NAVM2MCmdDocument.DocumentStatus GetDocument(string fileID)
		{
			return NAVM2MCmdDocument.DocumentStatus.UNDER_VALIDATION;
		}

		public NAVM2MCmdDocument.UpdateDocumentResult UpdateDocument(string signatureKey, string fileID)
		{
			return NAVM2MCmdDocument.UpdateDocumentResult.OTHER_ERROR;
		}
	}
}
