/*
 * Converts the internal counters request to and from XML through the shared simple command
 * helpers, keyed by INTERNAL_COUNTERS.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class InternalCountersCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			return base.SimpleFromXMLCommand(XML, new InternalCounters(), Protocol.INTERNAL_COUNTERS);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLCommand((Command)command, Protocol.INTERNAL_COUNTERS, true);
		}

		#endregion
	}
}
