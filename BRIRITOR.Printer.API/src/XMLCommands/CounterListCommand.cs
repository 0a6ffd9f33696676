/*
 * Converts the counter list request, which carries a Format attribute, between XML and a
 * CounterList using the shared attribute helpers.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class CounterListCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			CounterList command = new CounterList();
			string val = base.SimpleFromXMLAttrCommand(XML, command, Protocol.COUNTER_LIST, "Format");
			// Format is copied only on success, so a failed read keeps the default.
			if (command.Success) command.Format = val;
			return command;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLCommand((Command)command, Protocol.COUNTER_LIST, "Format", ((CounterList)command).Format, true);
		}

		#endregion
	}
}
