/*
 * Converts a send-file command between a SendFile object and XML. The command element under the
 * protocol root carries the job id as an attribute and holds one data child. That child has two
 * attributes, the file name and the file content. FromXML gathers all three values, and ToXML
 * writes the id attribute and then the data child through WriteNameValueNode.
 */
using System;
using System.IO;
using System.Xml.XPath;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class SendFileCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			SendFile sendFile = new SendFile();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);
				XmlNode jobCommandNode = GetFirstCommandNode(xmlDocument, sendFile, BatchCommandDictionary.SendFileTagName);
				XmlNode jobNode = GetSecondCommandLevelNode(xmlDocument, sendFile, BatchCommandDictionary.SendFileTagName, BatchCommandDictionary.SendFileDataTagName);

				// The job id comes from the outer command element, not from the data child.
				// Non-numeric or missing text throws and ends in the catch.
				sendFile.JobId = Convert.ToInt32(jobCommandNode.Attributes[BatchCommandDictionary.SendFileTagIdAttribute].Value);
				sendFile.FileName = jobNode.Attributes[BatchCommandDictionary.SendFileDataTagNameAttribute].Value;
				// The file content travels as an attribute value and is copied without decoding.
				sendFile.FileContent = jobNode.Attributes[BatchCommandDictionary.SendFileDataTagValueAttribute].Value;
			}
			catch
			{
				XMLException(sendFile);
			}

			return sendFile;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			SendFile sendFile = (SendFile)command;
			StringWriter stringWriter = new StringWriter();

			XmlTextWriter writer = iniXmlTextWriter(stringWriter);
			writer.WriteStartDocument(false);

			writer.WriteStartElement(PROTOCOL_TAG_NAME);

			writer.WriteStartElement(BatchCommandDictionary.SendFileTagName);
			// The id attribute is written before the child element, because an element's
			// attributes must come before any of its content.
			writer.WriteAttributeString(BatchCommandDictionary.SendFileTagIdAttribute, sendFile.JobId.ToString());

			WriteNameValueNode(writer, BatchCommandDictionary.SendFileDataTagName,
											sendFile.FileName, sendFile.FileContent);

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
