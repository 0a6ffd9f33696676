/*
 * Converts a default-label request to and from XML through the simple-command helpers, with the
 * flag to SimpleToXMLCommand set to false.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class DefaultLabelCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			return SimpleFromXMLCommand(XML, new DefaultLabel(), BatchCommandDictionary.DefaultLabelTagName);
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return SimpleToXMLCommand((DefaultLabel)command, BatchCommandDictionary.DefaultLabelTagName, false);
		}

		#endregion
	}
}
