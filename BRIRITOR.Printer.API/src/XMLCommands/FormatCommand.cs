/*
 * Converts a Format printer command to and from XML; parsing stores the first format node's outer
 * XML as the value, and serializing writes that text unescaped inside a protocol root element.
 */
using System.IO;
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
  	internal abstract class FormatCommand : XMLProtocol, IXMLProtocol
	{	
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			Format command = new Format();
			try
			{				
				XmlDocument xmlDocument = new XmlDocument();
				// A null resolver stops LoadXml from resolving external resources.
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);
				XmlNode xmlNode = GetFirstCommandNode(xmlDocument, command, Protocol.FORMAT);
				// With no format node, the command is returned as GetFirstCommandNode left it.
				if (xmlNode == null) return command;
				command.Value = xmlNode.OuterXml;								
				command.Success = true;
			}
			catch
			{
				command.Success = false;
				// Keeps any message already set before the failure.
				if (string.IsNullOrEmpty(command.ErrorMessage))
					command.ErrorMessage = "Error reading XML command";		
			}

			return command;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			Format cmd=(Format)command;
			StringWriter sw = new StringWriter();
			XmlTextWriter xtw = iniXmlTextWriter(sw);

			xtw.WriteStartDocument(false);
          	xtw.WriteStartElement(PROTOCOL);
			// Written unescaped, so Value must already be well-formed XML.
			xtw.WriteRaw(cmd.Value);
			xtw.WriteEndElement();
			xtw.WriteEndDocument();
			string xml = sw.GetStringBuilder().ToString();
			xtw.Close();
			return xml;
		}
		#endregion
	}
}
