/*
 * Converts the BCD messages list request to and from XML through the shared simple command
 * helpers. It passes false as the last SimpleToXMLCommand argument.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class BCDMessagesListCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			return base.SimpleFromXMLCommand(XML, new BCDMessagesList(), Protocol.BCD_MESSAGES_LIST);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLCommand((Command)command, Protocol.BCD_MESSAGES_LIST, false);
		}

		#endregion
	}
}
