/*
 * Converts a set-label answer to and from XML through the simple-answer helpers, using a SetLabel
 * object and its answer tag.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class SetLabelAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLAnswer(XML, new SetLabel(), BatchCommandDictionary.SetLabelAnswerTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLAnswer((SetLabel)command, BatchCommandDictionary.SetLabelAnswerTagName);
		}

		#endregion
	}
}
