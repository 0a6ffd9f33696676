/*
 * Reads and writes the ConfigurationChange request. The request is an element with a Name
 * attribute and SPEED, DELAY and DIRECTION children, each carrying a Value attribute. FromXML
 * checks these parts in that order and stops at the first missing one, setting Success to false
 * and an error that names it; later fields stay unset. ToXML writes the same layout, so the reader
 * and writer must change together.
 */
using System;
using System.IO;
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ConfigurationChangeCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			ConfigurationChange command = new ConfigurationChange();
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);
				
				//Check if Field Exists
				string xpath = string.Format(@"/{0}/{1}", PROTOCOL, Protocol.CONFIGURATION_CHANGE);
				XmlNode xmlNode = xmlDocument.SelectSingleNode(xpath);
				if (xmlNode == null)
				{
					command.ErrorMessage = string.Format(@"Missing COMMAND-{0} tag", Protocol.CONFIGURATION_CHANGE);
					command.Success = false;
					return command;
				}
				// Name is required. If the attribute is absent, the .Value access throws and the
				// catch reports a generic read error instead of a missing-tag message.
				command.Name = xmlNode.Attributes["Name"].Value;

				//Check if Field Exists
				xpath = string.Format(@"/{0}/{1}/{2}", PROTOCOL, Protocol.CONFIGURATION_CHANGE, "SPEED");
				xmlNode = xmlDocument.SelectSingleNode(xpath);
				if (xmlNode == null)
				{
					command.ErrorMessage = string.Format(@"Missing COMMAND-{0} tag", "SPEED");
					command.Success = false;
					return command;
				}
				// Speed and Delay must be integer text. For example, "250" gives 250, while "abc"
				// throws into the catch.
				command.Speed = Convert.ToInt32(xmlNode.Attributes["Value"].Value);

				//Check if Field Exists
				xpath = string.Format(@"/{0}/{1}/{2}", PROTOCOL, Protocol.CONFIGURATION_CHANGE, "DELAY");
				xmlNode = xmlDocument.SelectSingleNode(xpath);
				if (xmlNode == null)
				{
					command.ErrorMessage = string.Format(@"Missing COMMAND-{0} tag", "DELAY");
					command.Success = false;
					return command;
				}
				command.Delay = Convert.ToInt32(xmlNode.Attributes["Value"].Value);

				//Check if Field Exists
				xpath = string.Format(@"/{0}/{1}/{2}", PROTOCOL, Protocol.CONFIGURATION_CHANGE, "DIRECTION");
				xmlNode = xmlDocument.SelectSingleNode(xpath);
				if (xmlNode == null)
				{
					command.ErrorMessage = string.Format(@"Missing COMMAND-{0} tag", "DIRECTION");
					command.Success = false;
					return command;
				}
				string direction = xmlNode.Attributes["Value"].Value;
				// Direction accepts only the exact, case-sensitive codes "DI" and "ID". Values
				// such as "di" or an empty string are rejected as invalid.
				if(direction == "DI")
				{
					command.Direction = "DI";
				}
				else if(direction == "ID")
				{
					command.Direction = "ID";
				}
				else
				{
					command.ErrorMessage = string.Format(@"Invalid Direction");
					command.Success = false;
					return command;
				}
				// Success is set only after every part has been read.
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
			ConfigurationChange cmd = (ConfigurationChange)command;
			StringWriter sw = new StringWriter();
			XmlTextWriter xtw = base.iniXmlTextWriter(sw);

			xtw.WriteStartDocument(false);
			xtw.WriteStartElement(PROTOCOL);
				xtw.WriteStartElement(Protocol.CONFIGURATION_CHANGE);
				xtw.WriteAttributeString("Name", cmd.Name);
				xtw.WriteStartElement("SPEED");
				xtw.WriteAttributeString("Value", cmd.Speed.ToString());
				xtw.WriteEndElement();
				xtw.WriteStartElement("DELAY");
				xtw.WriteAttributeString("Value", cmd.Delay.ToString());
				xtw.WriteEndElement();
				xtw.WriteStartElement("DIRECTION");
				// Direction is written exactly as stored and is not checked here. A value other
				// than DI or ID is rejected only when the XML is read back.
				xtw.WriteAttributeString("Value", cmd.Direction);
				xtw.WriteEndElement();
				xtw.WriteEndElement();
			xtw.WriteEndElement();
			xtw.WriteEndDocument();

			string xml = sw.GetStringBuilder().ToString();
			xtw.Close();

			return xml;
		}

		#endregion
	}
}
