/*
 * Maps a Configuration answer to and from XML. Both directions go to the shared simple-answer
 * helpers of XMLProtocol, keyed by the CONFIGURATION tag.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ConfigurationAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			return base.SimpleFromXMLAnswer(XML, new Configuration(), Protocol.CONFIGURATION);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLAnswer((Command)command, Protocol.CONFIGURATION);
		}

		#endregion
	}
}
