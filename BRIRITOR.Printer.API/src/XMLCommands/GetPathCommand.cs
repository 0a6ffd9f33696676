/*
 * Converts a get-path command between a GetPath object and XML. The path is carried as a single
 * attribute on the command element beneath the protocol root, and is copied verbatim in both
 * directions.
 */
using System.IO;
using System.Xml.XPath;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class GetPathCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			GetPath getPath = new GetPath();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				XmlNode commandNode = GetFirstCommandNode(xmlDocument, getPath, BatchCommandDictionary.GetPathTagName);

				// A missing attribute makes the indexer return null, so reading Value throws and
				// the catch records the failure.
				getPath.path = commandNode.Attributes[BatchCommandDictionary.GetPathTagAttribute].Value;
			}
			catch
			{
				XMLException(getPath);
			}

			return getPath;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			GetPath getPath = (GetPath)command;
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter writer = iniXmlTextWriter(stringWriter);
			writer.WriteStartDocument(false);

			writer.WriteStartElement(PROTOCOL_TAG_NAME);

			writer.WriteStartElement(BatchCommandDictionary.GetPathTagName);
			// WriteAttributeString escapes characters such as quotes and ampersands in the path.
			// Parsing reverses that escaping, so the value round-trips.
			writer.WriteAttributeString(BatchCommandDictionary.GetPathTagAttribute, getPath.path);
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
