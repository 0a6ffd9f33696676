/*
 * Maps a ConfigurationChange answer to and from XML. Both directions go to the shared
 * simple-answer helpers of XMLProtocol, keyed by CONFIGURATION_CHANGE.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ConfigurationChangeAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			return base.SimpleFromXMLAnswer(XML, new ConfigurationChange(), Protocol.CONFIGURATION_CHANGE);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLAnswer((Command)command, Protocol.CONFIGURATION_CHANGE);
		}

		#endregion
	}
}
