/*
 * Converts a date-configuration answer to and from XML through the shared simple-answer helpers,
 * using a DateInfo object and the date-info answer tag.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class DateConfigAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLAnswer(XML, new DateInfo(), BatchCommandDictionary.DateInfoAnswerTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLAnswer((DateInfo)command, BatchCommandDictionary.DateInfoAnswerTagName);
		}

		#endregion
	}
}
