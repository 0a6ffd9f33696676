/*
 * Converts a date-configuration command between a DateInfo object and XML. The command element
 * sits directly under the protocol root and has one date child and one time child. FromXML reads
 * both children as raw text. ToXML writes them back in the same order.
 */
using System.Xml;
using System.IO;
using System.Xml.XPath;


namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class DateConfigCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			DateInfo dateInfo = new DateInfo();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				XmlNode mainCommandNode = GetFirstCommandNode(xmlDocument, dateInfo, BatchCommandDictionary.DateConfigTagName);
				// Date and time are kept as the raw inner text, so no format is checked or parsed
				// here.
				dateInfo.date = GetSecondCommandLevelNode(xmlDocument, dateInfo, BatchCommandDictionary.DateConfigTagName, BatchCommandDictionary.DateInfoDateTagName).InnerText;
				dateInfo.time = GetSecondCommandLevelNode(xmlDocument, dateInfo, BatchCommandDictionary.DateConfigTagName, BatchCommandDictionary.DateInfoTimeTagName).InnerText;
			}
			catch
			{
				// An exception from either lookup stops the reads, so the time may stay unset
				// while the date is filled.
				XMLException(dateInfo);
			}

			return dateInfo;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			DateInfo dateInfo = (DateInfo)command;
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter writer = iniXmlTextWriter(stringWriter);
			writer.WriteStartDocument(false);

			writer.WriteStartElement(PROTOCOL_TAG_NAME);

			writer.WriteStartElement(BatchCommandDictionary.DateConfigTagName);
			// The children are written date first, then time, matching the order FromXML reads
			// them.
			WriteNode(writer, BatchCommandDictionary.DateInfoDateTagName, dateInfo.date);
			WriteNode(writer, BatchCommandDictionary.DateInfoTimeTagName, dateInfo.time);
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
