/*
 * Converts a label-configuration answer to and from XML through the simple-answer helpers, using a
 * LabelConfig object and its answer tag.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class LabelConfigAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLAnswer(XML, new LabelConfig(), BatchCommandDictionary.LabelConfigAnswerTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLAnswer((LabelConfig)command, BatchCommandDictionary.LabelConfigAnswerTagName);
		}

		#endregion
	}
}
