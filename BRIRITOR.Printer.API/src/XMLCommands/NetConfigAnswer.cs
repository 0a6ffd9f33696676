/*
 * Converts a network-configuration answer to and from XML through the simple-answer helpers, using
 * a NetConfig object and its answer tag.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class NetConfigAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLAnswer(XML, new NetConfig(), BatchCommandDictionary.NetConfigAnswerTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLAnswer((NetConfig)command, BatchCommandDictionary.NetConfigAnswerTagName);
		}

		#endregion
	}
}
