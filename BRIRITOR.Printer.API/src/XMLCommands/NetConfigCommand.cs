/*
 * Converts a network-configuration command between a NetConfig object and XML. The command element
 * under the protocol root has three text children: net, IP and gateway. FromXML copies each
 * child's text into the matching property, and ToXML writes them back in the same order with
 * WriteNode.
 */
using System.Xml;
using System.IO;
using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class NetConfigCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			NetConfig netConfig = new NetConfig();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				XmlNode mainCommandNode = GetFirstCommandNode(xmlDocument, netConfig, BatchCommandDictionary.NetConfigTagName);
				// The three reads run in order, and none of the text is checked for address
				// syntax. If one lookup throws, the later properties are never assigned.
				netConfig.Net = GetSecondCommandLevelNode(xmlDocument, netConfig, BatchCommandDictionary.NetConfigTagName, BatchCommandDictionary.NetConfigNetTagName).InnerText;
				netConfig.IP = GetSecondCommandLevelNode(xmlDocument, netConfig, BatchCommandDictionary.NetConfigTagName, BatchCommandDictionary.NetConfigIPTagName).InnerText;
				netConfig.Gateway = GetSecondCommandLevelNode(xmlDocument, netConfig, BatchCommandDictionary.NetConfigTagName, BatchCommandDictionary.NetConfigGatewayTagName).InnerText;
			}
			catch
			{
				// The object built so far, possibly only partly filled, is handed to XMLException
				// and then returned.
				XMLException(netConfig);
			}

			return netConfig;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			NetConfig netConfig = (NetConfig)command;
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter writer = iniXmlTextWriter(stringWriter);
			writer.WriteStartDocument(false);

			writer.WriteStartElement(PROTOCOL_TAG_NAME);

			writer.WriteStartElement(BatchCommandDictionary.NetConfigTagName);
			// The write order is net, IP, then gateway, which mirrors the order of the reads
			// above.
			WriteNode(writer, BatchCommandDictionary.NetConfigNetTagName, netConfig.Net);
			WriteNode(writer, BatchCommandDictionary.NetConfigIPTagName, netConfig.IP);
			WriteNode(writer, BatchCommandDictionary.NetConfigGatewayTagName, netConfig.Gateway);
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
