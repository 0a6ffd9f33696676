/*
 * Converts a delete-job command between a DeleteJob object and XML. The job id is carried as one
 * attribute on the command element under the protocol root. FromXML parses that attribute to an
 * int, and ToXML writes it back as a decimal string.
 */
using System;
using System.Xml;
using System.IO;
using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class DeleteJobCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			DeleteJob deleteJob = new DeleteJob();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				XmlNode jobNode = GetFirstCommandNode(xmlDocument, deleteJob, BatchCommandDictionary.DeleteJobTagName);

				// If the attribute is absent, the indexer yields null and reading Value throws.
				// Text like "12" becomes 12, while "x" or an out-of-range number throws. Each of
				// these goes to the catch.
				deleteJob.id = Convert.ToInt32(jobNode.Attributes[BatchCommandDictionary.DeleteJobTagIdAttribute].Value);

			}
			catch
			{
				XMLException(deleteJob);
			}

			return deleteJob;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			DeleteJob deleteJob = (DeleteJob)command;
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter writer = iniXmlTextWriter(stringWriter);
			writer.WriteStartDocument(false);

			writer.WriteStartElement(PROTOCOL_TAG_NAME);

			writer.WriteStartElement(BatchCommandDictionary.DeleteJobTagName);
			// The id is written with ToString, which is the same decimal form that FromXML
			// converts back.
			writer.WriteAttributeString(BatchCommandDictionary.DeleteJobTagIdAttribute,
															deleteJob.id.ToString());
			writer.WriteEndElement();

			writer.WriteEndElement();

			writer.WriteEndDocument();

			string retString = stringWriter.GetStringBuilder().ToString();

			writer.Close();

			return retString;
		}

		#endregion
	}
}
