/*
 * Converts the calculated list request, which carries a Format attribute, between XML and a
 * CalculatedList using the shared attribute helpers.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class CalculatedListCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			CalculatedList command = new CalculatedList();
			string val = base.SimpleFromXMLAttrCommand(XML, command, Protocol.CALCULATED_LIST, "Format");
			// Format is copied only when parsing succeeded, so a failed read leaves the command's
			// default.
			if (command.Success) command.Format = val;
			return command;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLCommand((Command)command, Protocol.CALCULATED_LIST, "Format", ((CalculatedList)command).Format, true);
		}

		#endregion
	}
}
