/*
 * Converts a network-info request to and from XML through the simple-command helpers, with the
 * SimpleToXMLCommand flag set to false.
 */
using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class NetInfoCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLCommand(XML, new NetInfo(), BatchCommandDictionary.NetInfoTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLCommand((NetInfo)command,
				BatchCommandDictionary.NetInfoTagName, false);
		}

		#endregion
	}
}
