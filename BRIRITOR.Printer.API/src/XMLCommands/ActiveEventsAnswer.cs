/*
 * Maps an ActiveEvents answer to and from XML. Both directions go to the shared simple-answer
 * helpers of XMLProtocol, keyed by the ACTIVE_EVENTS tag.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ActiveEventsAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			return base.SimpleFromXMLAnswer(XML, new ActiveEvents(), XMLProtocol.Protocol.ACTIVE_EVENTS);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLAnswer((Command)command, XMLProtocol.Protocol.ACTIVE_EVENTS);
		}

		#endregion
	}
}
