/*
 * Reads and writes an event notification. It is an EVENT element directly under the PROTOCOL root,
 * not wrapped in an ANSWER element, with a required Command attribute and an optional Value
 * attribute. FromXML fills an Event and reports problems through Success and ErrorMessage. ToXML
 * writes the same element.
 */
using System.IO;
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class EventAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			Event answer = new Event();
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				//Check if Answer Node Exists
				string xpath = string.Format(@"/{0}/{1}", PROTOCOL, Protocol.EVENT);
				XmlNode xmlNode = xmlDocument.SelectSingleNode(xpath);
				if (xmlNode == null)
				{
					answer.ErrorMessage = string.Format(@"Missing ANSWER-{0}", Protocol.EVENT);
					answer.Success = false;
					return answer;
				}
				answer.Command = xmlNode.Attributes["Command"].Value;
				// Value is optional. When it is absent, answer.Value keeps the Event default.
				if (xmlNode.Attributes["Value"] != null)
				{
					answer.Value = xmlNode.Attributes["Value"].Value;
				}
				answer.Success = true;
			}
			catch
			{
				answer.Success = false;
				answer.ErrorMessage = "Error reading XML answer";		
			}

			return answer;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			Event cmd = (Event)command;		
			StringWriter sw = new StringWriter();
			XmlTextWriter xtw = base.iniXmlTextWriter(sw);

			xtw.WriteStartDocument(false);
			xtw.WriteStartElement(PROTOCOL);
				xtw.WriteStartElement(Protocol.EVENT);
				xtw.WriteAttributeString("Command", cmd.Command);
                // Null and empty values are both left out, so an empty Value reads back as the
                // Event default rather than an empty string.
                if (!string.IsNullOrEmpty(cmd.Value))
				{
					xtw.WriteAttributeString("Value", cmd.Value);
				}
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
