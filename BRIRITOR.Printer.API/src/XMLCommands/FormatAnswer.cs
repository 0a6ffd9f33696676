/*
 * Maps a Format answer to and from XML. Both directions go to the shared simple-answer helpers of
 * XMLProtocol, keyed by FORMAT.
 */
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class FormatAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			return base.SimpleFromXMLAnswer(XML, new Format(), Protocol.FORMAT);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return base.SimpleToXMLAnswer((Command)command, Protocol.FORMAT);
		}

		#endregion
	}
}
