/*
 * Converts the date list request, which carries a Format attribute, between XML and a DateList
 * using the shared attribute helpers.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class DateListCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			DateList command = new DateList();
			string val = base.SimpleFromXMLAttrCommand(XML, command, Protocol.DATE_LIST, "Format");
			// Format is copied only on success, so a failed read keeps the default.
			if (command.Success) command.Format = val;
			return command;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLCommand((Command)command, Protocol.DATE_LIST, "Format", ((DateList)command).Format, true);
		}

		#endregion
	}
}
