/*
 * Converts the Configuration request, whose Protocol.Value attribute names a configuration,
 * between XML and a Configuration command.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ConfigurationCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			Configuration command = new Configuration();
			string val = base.SimpleFromXMLAttrCommand(XML, command, Protocol.CONFIGURATION, Protocol.Value);
			// The text is stored as given, with no conversion, and only when parsing succeeded.
			if (command.Success) command.Value = val;
			return command;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLCommand((Command)command, Protocol.CONFIGURATION, Protocol.Value, ((Configuration)command).Value, true);
		}

		#endregion

	}
}
