/*
 * Reads and writes the ActiveConfiguration request. The request is an element under the PROTOCOL
 * root with an optional BoardId attribute and required Value and FPGA attributes. FromXML parses
 * it into an ActiveConfiguration and reports problems through Success and ErrorMessage instead of
 * throwing. ToXML writes the same layout back, so the reader and writer must change together.
 */
using System;
using System.IO;
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ActiveConfigurationCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			ActiveConfiguration command = new ActiveConfiguration();
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				// Setting XmlResolver to null stops LoadXml from resolving external resources
				// named in the incoming text.
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				//Check if Field Exists
				string xpath = string.Format(@"/{0}/{1}", PROTOCOL, Protocol.ACTIVE_CONFIGURATION);
				XmlNode xmlNode = xmlDocument.SelectSingleNode(xpath);
				if (xmlNode == null)
				{
					command.ErrorMessage = string.Format(@"Missing COMMAND-{0} tag", Protocol.ACTIVE_CONFIGURATION);
					command.Success = false;
					return command;
				}
                // BoardId is optional. When it is absent, Printhead keeps the default of the new
                // ActiveConfiguration. Non-numeric text throws into the catch below.
                if (xmlNode.Attributes["BoardId"] != null)
                {
                    command.Printhead = Convert.ToInt32(xmlNode.Attributes["BoardId"].Value);
                }
				// Value and FPGA are required. If either attribute is missing, the indexer returns
				// null, the .Value access throws, and the catch reports a generic read error.
				command.Value = xmlNode.Attributes["Value"].Value;
				// FPGA is true only for "yes" in any letter case, so the "Yes" that ToXML writes
				// reads back as true.
				command.FPGA = (xmlNode.Attributes["FPGA"].Value.Equals("yes", StringComparison.InvariantCultureIgnoreCase));
				command.Success = true;
			}
			catch
			{
				command.Success = false;
				command.ErrorMessage = "Error reading XML request";		
			}

			return command;	
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			ActiveConfiguration cmd = (ActiveConfiguration)command;
			StringWriter sw = new StringWriter();
			XmlTextWriter xtw = base.iniXmlTextWriter(sw);

			xtw.WriteStartDocument(false);
			xtw.WriteStartElement(PROTOCOL);
				xtw.WriteStartElement(Protocol.ACTIVE_CONFIGURATION);
                // BoardId is written only when Printhead is 0 or more, so -1 omits it and a later
                // FromXML leaves Printhead at its default.
                if (command.Printhead > -1)
                {
                    xtw.WriteAttributeString("BoardId", command.Printhead.ToString());
                }
				xtw.WriteAttributeString("Value", cmd.Value);
				xtw.WriteAttributeString("FPGA", cmd.FPGA ? "Yes" : "No");
				xtw.WriteEndElement();
			xtw.WriteEndElement();
			xtw.WriteEndDocument();

			// The XML text is taken from the StringWriter's buffer before the writer is closed.
			string xml = sw.GetStringBuilder().ToString();
			xtw.Close();

			return xml;
		}

		#endregion
	}
}
