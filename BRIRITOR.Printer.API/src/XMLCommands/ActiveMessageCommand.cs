/*
 * Converts the ActiveMessage request, whose Value attribute holds an integer, between XML and an
 * ActiveMessage command using the shared attribute helpers.
 */
using System;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ActiveMessageCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			ActiveMessage command = new ActiveMessage();
			string val = base.SimpleFromXMLAttrCommand(XML, command, Protocol.ACTIVE_MESSAGE, "Value");
			// Convert.ToInt32 throws on non-numeric text, and this method does not catch it.
			if (command.Success) command.Value = Convert.ToInt32(val);
			return command;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLCommand((Command)command, Protocol.ACTIVE_MESSAGE, "Value", ((ActiveMessage)command).Value.ToString(), true);
		}

		#endregion
	}
}
