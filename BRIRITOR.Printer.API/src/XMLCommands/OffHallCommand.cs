/*
 * Converts an off-hall request to and from XML through the simple-command helpers, passing false
 * as the SimpleToXMLCommand flag.
 */
using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class OffHallCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLCommand(XML, new OffHall(), BatchCommandDictionary.OffHallCommandTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLCommand((OffHall)command,
				BatchCommandDictionary.OffHallCommandTagName, false);
		}

		#endregion
	}
}
