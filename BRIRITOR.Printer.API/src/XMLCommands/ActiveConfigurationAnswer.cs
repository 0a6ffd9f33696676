/*
 * Maps an ActiveConfiguration answer to and from XML. Both directions go to the shared
 * simple-answer helpers of XMLProtocol, keyed by the ACTIVE_CONFIGURATION tag.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ActiveConfigurationAnswer : XMLProtocol,IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			return base.SimpleFromXMLAnswer(XML, new ActiveConfiguration(), Protocol.ACTIVE_CONFIGURATION);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLAnswer((Command)command, Protocol.ACTIVE_CONFIGURATION);
		}

		#endregion
	}
}
