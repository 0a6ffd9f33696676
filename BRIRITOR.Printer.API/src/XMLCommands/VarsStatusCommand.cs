/*
 * Converts a vars-status request through the simple-command helpers, passing true as the
 * SimpleToXMLCommand flag where the other command classes pass false.
 */
using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class VarsStatusCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLCommand(XML, new VarsStatus(), BatchCommandDictionary.VarsStatusTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLCommand((VarsStatus)command,
				BatchCommandDictionary.VarsStatusTagName, true);
		}

		#endregion
	}
}
