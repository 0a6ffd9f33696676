/*
 * Converts the list-all-variables request, which carries a Format attribute, between XML and a
 * ListAllVariables using the shared attribute helpers.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ListAllVariablesCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			ListAllVariables command = new ListAllVariables();
			string val = base.SimpleFromXMLAttrCommand(XML, command, Protocol.LIST_ALL_VARIABLES, "Format");
			// Format is copied only on success, so a failed read keeps the default.
			if (command.Success) command.Format = val;
			return command;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLCommand((Command)command, Protocol.LIST_ALL_VARIABLES, "Format", ((ListAllVariables)command).Format, true);
		}

		#endregion
	}
}
