/*
 * Converts a BlueID answer to and from XML by handing the BlueID object and its answer tag name to
 * the shared simple-answer helpers.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class BlueIDConfigAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLAnswer(XML, new BlueID(), BatchCommandDictionary.BlueIDAnswerTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLAnswer((BlueID)command, BatchCommandDictionary.BlueIDAnswerTagName);
		}

		#endregion
	}
}
