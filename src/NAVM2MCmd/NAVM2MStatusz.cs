/*
 * Carries the outcome of one child-process call as the XML message read from the pipe; Serialize
 * produces the XML that Deserialize reads back. VegzetesHiba marks a fatal scan or document state.
 * KommunikaciosHiba marks a reply that carries no file ID and no status.
 */
using ClassExtensions;
using System;
using System.IO;
using System.Xml.Serialization;

namespace NAVM2MCmd
{
	public class NAVM2MStatusz
	{
		public string fullPath;
		public string fileID;
		public NAVM2MCmdCommon.VirusScanResult? virusScanResult;
		public NAVM2MCmdDocument.DocumentStatus? documentStatus;
		public string errorMessage;
		public string signatureKey2Part;
		public string ArrivalNumber;
		public DateTime RetensionTime;
		public bool result;

		public static string Serialize(NAVM2MStatusz dto)
		{
			// Mapping the empty prefix to the empty namespace stops XmlSerializer from adding xsi
			// and xsd declarations to the root.
			XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
			namespaces.Add("", "");

			XmlSerializer serializer = new XmlSerializer(typeof(NAVM2MStatusz));
			using (StringWriter textWriter = new StringWriter())
			{
				serializer.Serialize(textWriter, dto, namespaces);
				return textWriter.ToString();
			}
		}

		public static NAVM2MStatusz Deserialize(string xml)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(NAVM2MStatusz));
			using (StringReader textReader = new StringReader(xml))
			{
				return (NAVM2MStatusz)serializer.Deserialize(textReader);
			}
		}

		/// <summary>
		/// Returns false when nothing is known yet, while the scan is WAITING, or when the scan
		/// PASSED and the document is under validation, validated or under submission. Every other
		/// case is fatal, including PASSED with SUBMITTED and a null scan with any document status.
		/// </summary>
		public bool VegzetesHiba
		{
			get
			{
				if (virusScanResult == null && documentStatus == null)
				{
					return false;
				}

				if (virusScanResult == NAVM2MCmdCommon.VirusScanResult.WAITING)
				{
					return false;
				}

				if (virusScanResult == NAVM2MCmdCommon.VirusScanResult.PASSED &&
					(documentStatus == NAVM2MCmdDocument.DocumentStatus.UNDER_VALIDATION ||
					(documentStatus == NAVM2MCmdDocument.DocumentStatus.VALIDATED || documentStatus == NAVM2MCmdDocument.DocumentStatus.UNDER_SUBMIT)))
				{
					return false;
				}

				return true;
			}
		}

		public bool KommunikaciosHiba
		{
			get
			{
				// True only when fileID is null or empty and neither status is set.
				if (fileID.NullOrEmpty() &&
					virusScanResult == null &&
					documentStatus == null)
				{
					return true;
				}
				else
					return false;
			}
		}
	}

}
