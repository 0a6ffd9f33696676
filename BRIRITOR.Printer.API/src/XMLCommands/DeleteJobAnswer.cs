/*
 * Converts a delete-job answer through the simple-answer helpers, using the same tag name as the
 * delete-job command.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class DeleteJobAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLAnswer(XML, new DeleteJob(), BatchCommandDictionary.DeleteJobTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLAnswer((DeleteJob)command, BatchCommandDictionary.DeleteJobTagName);
		}

		#endregion
	}
}
