/*
 * Converts a password-configuration answer to and from XML through the simple-answer helpers,
 * using a PasswordConfig object and its answer tag.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class PasswordConfigAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLAnswer(XML, new PasswordConfig(), BatchCommandDictionary.PasswordConfigAnswerTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLAnswer((PasswordConfig)command, BatchCommandDictionary.PasswordConfigAnswerTagName);
		}

		#endregion
	}
}
