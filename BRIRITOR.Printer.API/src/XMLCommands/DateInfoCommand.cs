/*
 * Converts a date-info request to and from XML through the simple-command helpers. The flag passed
 * to SimpleToXMLCommand is false.
 */
using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class DateInfoCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLCommand(XML, new DateInfo(), BatchCommandDictionary.DateInfoTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLCommand((DateInfo)command,
				BatchCommandDictionary.DateInfoTagName, false);
		}

		#endregion
	}
}
