/*
 * Converts the ActiveEvents request, a Yes/No flag held in a Value attribute, between XML and an
 * ActiveEvents command.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ActiveEventsCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			ActiveEvents command = new ActiveEvents();
			string val = base.SimpleFromXMLAttrCommand(XML, command, Protocol.ACTIVE_EVENTS, "Value");
			// Only the exact string "Yes" gives true. Any other text, including "yes", gives
			// false.
			if (command.Success) command.Value = (val == "Yes");
			return command;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			string val = (((ActiveEvents)command).Value) ? "Yes" : "No";
			return base.SimpleToXMLCommand((Command)command, Protocol.ACTIVE_EVENTS, "Value", val, true);
		}

		#endregion
	}
}
