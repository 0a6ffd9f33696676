/*
 * Converts the configuration list request to and from XML through the shared simple command
 * helpers, keyed by CONFIGURATION_LIST.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ConfigurationListCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			return base.SimpleFromXMLCommand(XML, new ConfigurationList(), Protocol.CONFIGURATION_LIST);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLCommand((Command)command, Protocol.CONFIGURATION_LIST, true);
		}

		#endregion
	}
}
