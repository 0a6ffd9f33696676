/*
 * Converts a send-file answer through the simple-answer helpers, using the same tag name as the
 * send-file command.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class SendFileAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLAnswer(XML, new SendFile(), BatchCommandDictionary.SendFileTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLAnswer((SendFile)command, BatchCommandDictionary.SendFileTagName);
		}

		#endregion
	}
}
