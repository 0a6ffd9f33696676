/*
 * Converts a receive-file command between a RecvFile object and XML. Under the protocol root, the
 * command element carries the job id as an attribute and the file name as its own text. FromXML
 * parses the id to an int, and ToXML writes the id and the name back in that layout.
 */
using System;
using System.IO;
using System.Xml.XPath;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class RecvFileCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			RecvFile recvFile = new RecvFile();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				XmlNode jobNode = GetFirstCommandNode(xmlDocument, recvFile, BatchCommandDictionary.RecvFileTagName);

				// Convert.ToInt32 on text such as "3" gives 3. A missing attribute or non-numeric
				// text throws and ends in the catch, before the file name is read.
				recvFile.JobId = Convert.ToInt32(jobNode.Attributes[BatchCommandDictionary.RecvFileTagIdAttribute].Value);
				// InnerText joins all text below the element, so the file name is taken as the
				// element's full text content.
				recvFile.FileName = jobNode.InnerText;
			}
			catch
			{
				XMLException(recvFile);
			}

			return recvFile;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			RecvFile recvFile = (RecvFile)command;
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter writer = iniXmlTextWriter(stringWriter);
			writer.WriteStartDocument(false);

			writer.WriteStartElement(PROTOCOL_TAG_NAME);

			writer.WriteStartElement(BatchCommandDictionary.RecvFileTagName);
			writer.WriteAttributeString(BatchCommandDictionary.RecvFileTagIdAttribute, recvFile.JobId.ToString());
			// The name is written as escaped element text after the attribute, because attributes
			// must be written before any content.
			writer.WriteString(recvFile.FileName);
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
